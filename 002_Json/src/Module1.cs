/*
 * Provides the unmanaged helpers that back native containers, window data, a critical-section
 * guard and a JSON reader, all working on raw pointers and fixed byte offsets. The range helpers
 * walk element arrays with fixed strides, 4 bytes for pointer-sized slots and 60 for CHILDWNDINFO.
 * They either copy whole blocks with memmove_s or copy, assign and destroy one element at a time
 * through the per-element helpers. The DestroyAndFree methods share one convention: bit 0 of the
 * flags decides whether memory is freed after the object is torn down. The guard, holder and
 * iterator helpers read and write fields at set offsets, so they depend on the native layouts
 * staying unchanged.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using basic_string = std.basic_string;
using StringAllocator = std.StringAllocator;

internal partial class Module1
{
    /// <summary>
    /// Overload used when no tag is supplied; it forwards to the tagged overload further down,
    /// which just dereferences the iterator to return the raw element pointer it holds.
    /// </summary>
    internal static unsafe HWND__** UnwrapIterator(HWND__*** _It)
    {
        HWND__** result;
        std._Unchanged_checked_iterator_base_type_tag tag;
        result = UnwrapIterator(_It, tag);
        return result;
    }


    internal static unsafe std.random_access_iterator_tag* PassThroughRandomTag(std.random_access_iterator_tag* self, HWND__*** first, HWND__*** last)
    {
        return self;
    }


    /// <summary>
    /// The returned tag only selects the pointer-copy overloads; its contents are never read.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag MakeScalarPtrTag(HWND__*** first, HWND__*** last)
    {
        std._Scalar_ptr_iterator_tag result, tag;
        result = tag;
        return result;
    }


    /// <summary>
    /// Copies [_First, _Last) to _Dest as one block and returns the end of the written range. For
    /// example, a 12-byte span gives count 3, and the result is _Dest plus 12 bytes.
    /// </summary>
    internal static unsafe HWND__** CopyScalarRange(HWND__** _First, HWND__** _Last, HWND__** _Dest, std.random_access_iterator_tag iteratorCategory, std._Scalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        // The byte distance is shifted right by 2 because each slot is 4 bytes wide.
        int count = (int)((nint)_Last - (nint)_First >> 2);
        HWND__** result;
        // The end pointer is computed before the copy, so an empty range returns _Dest unchanged.
        HWND__** end = (HWND__**)((nint)_Dest + count * 4);
        if (count > 0)
        {
            // memmove_s is used rather than a plain copy because it tolerates overlap between
            // source and destination; it is skipped for an empty range.
            memmove_s(_Dest, (uint)(count * 4), _First, (uint)(count * 4));
        }
        result = end;
        return result;
    }


    /// <summary>
    /// Delegates filling _Count slots with *_Val to dex; the allocator and tags only select this
    /// overload.
    /// </summary>
    internal static unsafe void FillScalarRange(HWND__** _First, uint _Count, HWND__** _Val, WindowHandleAllocator* allocator, std._Scalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        dex(_First, _Count, _Val);
    }


    /// <summary>
    /// Tears down each CString in place through the allocator but frees no memory, because
    /// DestroyElement ends in DestroyAndFreeElement with flags 0.
    /// </summary>
    internal static unsafe void DestroyRange(CString* _First, CString* _Last, CStringAllocator* _Al, std._Nonscalar_ptr_iterator_tag pointerCategory)
    {
        while ((nint)_First != (nint)_Last)
        {
            DestroyElement(_Al, _First);
            // The stride is 4 bytes, so each element occupies one pointer-sized slot.
            _First = (CString*)((nint)_First + 4);
        }
    }


    /// <summary>
    /// Assigns *_Val to every element in the half-open range through fqo; an empty range does
    /// nothing.
    /// </summary>
    internal static unsafe void FillRange(CString* _First, CString* _Last, CString* _Val)
    {
        while ((nint)_First != (nint)_Last)
        {
            fqo(_First, _Val);
            _First = (CString*)((nint)_First + 4);
        }
    }


    internal static unsafe std._Undefined_move_tag MakeUndefinedMoveTag(CString** iterator)
    {
        std._Undefined_move_tag result, tag;
        result = tag;
        return result;
    }


    /// <summary>
    /// Same teardown loop as the CString overload, but it steps over 60-byte CHILDWNDINFO records
    /// and leaves their storage allocated.
    /// </summary>
    internal static unsafe void DestroyRange(CHILDWNDINFO* _First, CHILDWNDINFO* _Last, ChildWindowInfoAllocator* _Al, std._Nonscalar_ptr_iterator_tag pointerCategory)
    {
        while ((nint)_First != (nint)_Last)
        {
            DestroyChildWindowInfo(_Al, _First);
            _First = (CHILDWNDINFO*)((nint)_First + 60);
        }
    }


    internal static unsafe void FillRange(CHILDWNDINFO* _First, CHILDWNDINFO* _Last, CHILDWNDINFO* _Val)
    {
        while ((nint)_First != (nint)_Last)
        {
            AssignChildWindowInfo(_First, _Val);
            _First = (CHILDWNDINFO*)((nint)_First + 60);
        }
    }


    internal static unsafe std._Undefined_move_tag MakeUndefinedMoveTag(CHILDWNDINFO** iterator)
    {
        std._Undefined_move_tag result, tag;
        result = tag;
        return result;
    }


    /// <summary>
    /// Pointer slots need no teardown, so this overload is empty on purpose and leaves the range as
    /// it is.
    /// </summary>
    internal static unsafe void DestroyScalarRange(HWND__** _First, HWND__** _Last, WindowHandleAllocator* _Al, std._Scalar_ptr_iterator_tag pointerCategory)
    {
    }


    /// <summary>
    /// Writes the 32-bit value at _Val into every slot, which assumes pointers are 4 bytes wide.
    /// </summary>
    internal static unsafe void AssignScalarRange(HWND__** _First, HWND__** _Last, HWND__** _Val)
    {
        while ((nint)_First != (nint)_Last)
        {
            *(int*)_First = *(int*)_Val;
            _First = (HWND__**)((nint)_First + 4);
        }
    }


    internal static unsafe std._Undefined_move_tag MakeUndefinedMoveTag(HWND__*** iterator)
    {
        std._Undefined_move_tag result, tag;
        result = tag;
        return result;
    }


    /// <summary>
    /// Assigns a CHILDWNDINFO in two parts: fqb copies the leading part, and the part starting at
    /// byte 28 is copied by AssignChildWindowTail. Both go through their own helpers, not a raw
    /// byte copy.
    /// </summary>
    internal static unsafe CHILDWNDINFO* AssignChildWindowInfo(CHILDWNDINFO* self, CHILDWNDINFO* other)
    {
        fqb((NativeRecordFg*)self, (NativeRecordFg*)other);
        AssignChildWindowTail((ChildWindowTail*)((nint)self + 28), (ChildWindowTail*)((nint)other + 28));
        return self;
    }


    internal static unsafe ChildWindowTail* AssignChildWindowTail(ChildWindowTail* self, ChildWindowTail* other)
    {
        des((ChildWindowTailBase*)self, (ChildWindowTailBase*)other);
        return self;
    }


    internal static unsafe void ConstructElement(CStringAllocator* self, CString* _Ptr, CString* _Val)
    {
        dfe(_Ptr, _Val);
    }


    internal static unsafe void DestroyElement(CStringAllocator* self, CString* _Ptr)
    {
        DeleteElement(_Ptr);
    }


    internal static unsafe void ConstructChildWindowInfo(ChildWindowInfoAllocator* self, CHILDWNDINFO* _Ptr, CHILDWNDINFO* _Val)
    {
        dfg(_Ptr, _Val);
    }


    internal static unsafe void DestroyChildWindowInfo(ChildWindowInfoAllocator* self, CHILDWNDINFO* _Ptr)
    {
        DeleteChildWindowInfo(_Ptr);
    }


    internal static unsafe CString* UnwrapElementIterator(CString** _It, std._Unchanged_checked_iterator_base_type_tag tag)
    {
        return *_It;
    }


    /// <summary>
    /// Copies element by element from the front and returns the first destination slot not written.
    /// Front-to-back order is correct only when _Dest does not start inside [_First, _Last).
    /// </summary>
    internal static unsafe CString* CopyForwardElements(CString* _First, CString* _Last, CString* _Dest, std.forward_iterator_tag iteratorCategory, std._Nonscalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        while ((nint)_First != (nint)_Last)
        {
            fqo(_Dest, _First);
            _Dest = (CString*)((nint)_Dest + 4);
            _First = (CString*)((nint)_First + 4);
        }
        return _Dest;
    }


    internal static unsafe CHILDWNDINFO* UnwrapChildWindowIterator(CHILDWNDINFO** _It, std._Unchanged_checked_iterator_base_type_tag tag)
    {
        return *_It;
    }


    internal static unsafe CHILDWNDINFO* CopyForwardChildWindows(CHILDWNDINFO* _First, CHILDWNDINFO* _Last, CHILDWNDINFO* _Dest, std.forward_iterator_tag iteratorCategory, std._Nonscalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        while ((nint)_First != (nint)_Last)
        {
            AssignChildWindowInfo(_Dest, _First);
            _Dest = (CHILDWNDINFO*)((nint)_Dest + 60);
            _First = (CHILDWNDINFO*)((nint)_First + 60);
        }
        return _Dest;
    }


    internal static unsafe HWND__** UnwrapIterator(HWND__*** _It, std._Unchanged_checked_iterator_base_type_tag tag)
    {
        return *_It;
    }


    /// <summary>
    /// The move tag carries no information, so the three MoveAllocated overloads all reduce to
    /// UninitializedCopy into raw storage.
    /// </summary>
    internal static unsafe CString* MoveElementsAllocated(CString* _First, CString* _Last, CString* _Dest, CStringAllocator* _Al, std._Undefined_move_tag moveCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        return UninitializedCopy(_First, _Last, _Dest, _Al);
    }


    internal static unsafe CHILDWNDINFO* MoveChildWindowsAllocated(CHILDWNDINFO* _First, CHILDWNDINFO* _Last, CHILDWNDINFO* _Dest, ChildWindowInfoAllocator* _Al, std._Undefined_move_tag moveCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        return UninitializedCopy(_First, _Last, _Dest, _Al);
    }


    internal static unsafe HWND__** MoveScalarsAllocated(HWND__** _First, HWND__** _Last, HWND__** _Dest, WindowHandleAllocator* _Al, std._Undefined_move_tag moveCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        return UninitializedCopy(_First, _Last, _Dest, _Al);
    }


    /// <summary>
    /// Copies [_First, _Last) so that it ends just before _Dest and returns the new start. For
    /// example, with 3 elements and _Dest at byte 0x100C, the data lands at 0x1000 through 0x100B
    /// and 0x1000 is returned.
    /// </summary>
    internal static unsafe HWND__** CopyBackwardScalars(HWND__** _First, HWND__** _Last, HWND__** _Dest, std.random_access_iterator_tag iteratorCategory, std._Scalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        int count = (int)((nint)_Last - (nint)_First >> 2);
        HWND__** start = (HWND__**)((nint)_Dest - count * 4);
        if (count > 0)
        {
            // memmove_s keeps the copy correct when the two ranges overlap.
            memmove_s(start, (uint)(count * 4), _First, (uint)(count * 4));
        }
        return start;
    }


    internal static unsafe void DeleteElement(CString* _Ptr)
    {
        DestroyAndFreeElement(_Ptr, 0u);
    }


    internal static unsafe void DeleteChildWindowInfo(CHILDWNDINFO* _Ptr)
    {
        DestroyAndFreeChildWindowInfo(_Ptr, 0u);
    }


    /// <summary>
    /// Runs the element teardown fpw first; when flag bit 0 is set, it also releases the memory
    /// with delete. The pointer is returned either way.
    /// </summary>
    internal static unsafe void* DestroyAndFreeElement(CString* self, uint flags)
    {
        fpw(self);
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return self;
    }


    internal static unsafe void* DestroyAndFreeChildWindowInfo(CHILDWNDINFO* self, uint flags)
    {
        col(self);
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return self;
    }


    internal static unsafe std.random_access_iterator_tag* PassThroughRandomTag(std.random_access_iterator_tag* self, HWND__*** iterator)
    {
        return self;
    }


    /// <summary>
    /// Walks from the back, decrementing both pointers before each assignment, and returns the
    /// lowest destination written. Going in this order lets a destination that overlaps the
    /// source's tail, shifted right, be filled without overwriting source elements before they are
    /// read.
    /// </summary>
    internal static unsafe CString* CopyBackwardElements(CString* _First, CString* _Last, CString* _Dest, std.forward_iterator_tag iteratorCategory, std._Nonscalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        while ((nint)_First != (nint)_Last)
        {
            _Last = (CString*)((nint)_Last - 4);
            _Dest = (CString*)((nint)_Dest - 4);
            fqo(_Dest, _Last);
        }
        return _Dest;
    }


    /// <summary>
    /// Backward counterpart for 60-byte CHILDWNDINFO records, with the same order of steps and the
    /// same overlap behaviour as the CString version.
    /// </summary>
    internal static unsafe CHILDWNDINFO* CopyBackwardChildWindows(CHILDWNDINFO* _First, CHILDWNDINFO* _Last, CHILDWNDINFO* _Dest, std.forward_iterator_tag iteratorCategory, std._Nonscalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        while ((nint)_First != (nint)_Last)
        {
            _Last = (CHILDWNDINFO*)((nint)_Last - 60);
            _Dest = (CHILDWNDINFO*)((nint)_Dest - 60);
            AssignChildWindowInfo(_Dest, _Last);
        }
        return _Dest;
    }


    /// <summary>
    /// Writes *_Val into _Count consecutive 4-byte slots. The loop stops when _Count reaches 0, so
    /// the checked decrement never underflows.
    /// </summary>
    internal static unsafe void FillScalarCount(HWND__** _First, uint _Count, HWND__** _Val, std._Range_checked_iterator_tag rangeChecked)
    {
        while (0u < _Count)
        {
            *(int*)_First = *(int*)_Val;
            _Count = checked(_Count - 1u);
            _First = (HWND__**)((nint)_First + 4);
        }
    }


    /// <summary>
    /// Same block copy as CopyScalarRange, but with an unsigned count and an allocator argument
    /// that only selects the overload.
    /// </summary>
    internal static unsafe HWND__** CopyScalarRangeUnsigned(HWND__** _First, HWND__** _Last, HWND__** _Dest, WindowHandleAllocator* allocator, std._Scalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        uint count = (uint)(int)((nint)_Last - (nint)_First >> 2);
        HWND__** result;
        HWND__** end = (HWND__**)((nint)_Dest + (int)(count * 4u));
        if (count > 0u)
        {
            memmove_s(_Dest, count * 4u, _First, count * 4u);
        }
        result = end;
        return result;
    }


    internal static unsafe std._Container_base_aux* GetContainerBase(std._Aux_cont* self)
    {
        return *(std._Container_base_aux**)self;
    }


    /// <summary>
    /// Copies only the first 32-bit word of _Pcont into the iterator's first word.
    /// </summary>
    internal static unsafe void SetIteratorContainer(std._Iterator_base_aux* self, std._Container_base_aux* _Pcont)
    {
        *(int*)self = *(int*)_Pcont;
    }


    internal static unsafe std._Aux_cont* SetAuxContainer(std._Aux_cont* self, std._Container_base_aux* _Pcont)
    {
        *(std._Container_base_aux**)self = _Pcont;
        return self;
    }


    internal static unsafe void delete(void* pointer, void* where)
    {
    }


    internal static unsafe void* PlacementNew(uint size, void* _Where)
    {
        return _Where;
    }


    internal static unsafe std._Container_base_aux* IdentityContainerBase(std._Container_base_aux* self)
    {
        return self;
    }


    /// <summary>
    /// A zero first word is what IsIteratorValid reads as an iterator with no container.
    /// </summary>
    internal static unsafe std._Iterator_base_aux* ResetIterator(std._Iterator_base_aux* self)
    {
        *(int*)self = 0;
        return self;
    }


    internal static unsafe void ReleaseContainerBase(std._Container_base_aux* self)
    {
    }


    /// <summary>
    /// Two iterators compare equal when their first 32-bit words match; nothing else in the
    /// iterator is compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorsEqual(std._Iterator_base_aux* self, std._Iterator_base_aux* _Other)
    {
        bool equal;
        if (*(int*)self == *(int*)_Other)
        {
            equal = true;
        }
        else
        {
            equal = false;
        }
        return equal;
    }


    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsIteratorValid(std._Iterator_base_aux* self)
    {
        bool valid;
        if (*(int*)self != 0)
        {
            valid = true;
        }
        else
        {
            valid = false;
        }
        return valid;
    }


    internal static int abs(int _X)
    {
        return labs(_X);
    }


    internal static unsafe int GetClassName(HWND__* hWnd, char* lpClassName, int nMaxCount)
    {
        return GetClassNameW(hWnd, lpClassName, nMaxCount);
    }


    internal static unsafe CRect* IdentityRect(CRect* self)
    {
        return self;
    }


    internal static unsafe int SendMessage(HWND__* hWnd, uint Msg, uint wParam, int lParam)
    {
        return SendMessageW(hWnd, Msg, wParam, lParam);
    }


    internal static unsafe UIManager* AssignUIManager(UIManager* self, UIManager* other)
    {
        return self;
    }


    /// <summary>
    /// Runs dmt to tear down the manager, then frees it only when flag bit 0 is set.
    /// </summary>
    internal static unsafe void* DestroyUIManager(UIManager* self, uint flags)
    {
        dmt(self);
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return self;
    }


    /// <summary>
    /// The work is done in ApplyUICallback, which creates a fresh MessageControl through dgo and
    /// stores the callback pointer in its first field.
    /// </summary>
    internal static unsafe void SetUICallback(UIManager* man, void* callback)
    {
        ApplyUICallback(man, callback);
    }


    internal static unsafe MessageControl* IdentityMessageControl(MessageControl* self)
    {
        return self;
    }


    internal static unsafe void ReleaseMessageControl(MessageControl* self)
    {
    }


    /// <summary>
    /// The callback pointer occupies the first pointer-sized field of the control.
    /// </summary>
    internal static unsafe void SetMessageCallback(MessageControl* self, void* callback)
    {
        *(void**)self = callback;
    }


    internal static unsafe MessageControl* CreateMessageControl()
    {
        return dgo();
    }


    internal static unsafe MessageControl* GetMessageControlPointer(MessageControlHolder* self)
    {
        return *(MessageControl**)self;
    }


    /// <summary>
    /// Replaces the control held in the holder's first field. The old control is destroyed and
    /// freed, with flag 1, only when it is non-null and differs from _Ptr, so storing the same
    /// pointer again does not destroy it.
    /// </summary>
    internal static unsafe void ResetMessageControl(MessageControlHolder* self, MessageControl* _Ptr)
    {
        if (_Ptr != *(MessageControl**)self && *(MessageControl**)self != null)
        {
            MessageControl* owned = *(MessageControl**)self;
            void* released;
            if (owned != null)
            {
                // The value returned by DestroyMessageControl is not used; only its side effect of
                // deleting the old control matters here.
                released = DestroyMessageControl(owned, 1u);
            }
            else
            {
                released = null;
            }
        }
        *(MessageControl**)self = _Ptr;
    }


    internal static unsafe void* DestroyMessageControl(MessageControl* self, uint flags)
    {
        ReleaseMessageControl(self);
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return self;
    }


    internal static unsafe MessageControlHolder* SetMessageControlPointer(MessageControlHolder* self, MessageControl* _Ptr)
    {
        *(MessageControl**)self = _Ptr;
        return self;
    }


    /// <summary>
    /// Destroys and frees the held control when the field is non-null, but leaves the field holding
    /// the old pointer afterwards.
    /// </summary>
    internal static unsafe void ReleaseOwnedMessageControl(MessageControlHolder* self)
    {
        if (*(MessageControl**)self != null)
        {
            MessageControl* owned = *(MessageControl**)self;
            void* released;
            if (owned != null)
            {
                released = DestroyMessageControl(owned, 1u);
            }
            else
            {
                released = null;
            }
        }
    }


    /// <summary>
    /// Clears the counter byte at offset 24 before setting up the critical section that starts at
    /// the guard's address; EnterBWGuard and LeaveBWGuard keep that counter.
    /// </summary>
    internal static unsafe BWThread.BWGuard* InitBWGuard(BWThread.BWGuard* self)
    {
        *(sbyte*)((nint)self + 24) = 0;
        InitializeCriticalSection((_RTL_CRITICAL_SECTION*)self);
        return self;
    }


    internal static unsafe void DeleteBWGuard(BWThread.BWGuard* self)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
    }


    /// <summary>
    /// Reports whether the counter at offset 24 is above zero, meaning at least one EnterBWGuard
    /// has not yet been matched by a LeaveBWGuard.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsGuardLocked(BWThread.BWGuard* self)
    {
        bool locked;
        if (*(byte*)((nint)self + 24) > 0)
        {
            locked = true;
        }
        else
        {
            locked = false;
        }
        return locked;
    }


    /// <summary>
    /// Enters the critical section first and only then increments the counter, so the counter
    /// changes only while the section is held. Win32 critical sections let the same thread
    /// re-enter, so the counter can go above 1.
    /// </summary>
    internal static unsafe void EnterBWGuard(BWThread.BWGuard* self)
    {
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)self);
        *(sbyte*)((nint)self + 24) = (sbyte)(*(byte*)((nint)self + 24) + 1);
    }


    /// <summary>
    /// Decrements the counter while still holding the section and releases it afterwards, in the
    /// reverse order of EnterBWGuard. The counter is one byte, so it wraps past 255.
    /// </summary>
    internal static unsafe void LeaveBWGuard(BWThread.BWGuard* self)
    {
        *(sbyte*)((nint)self + 24) = (sbyte)(*(byte*)((nint)self + 24) - 1);
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)self);
    }


    /// <summary>
    /// Stores the guard pointer in the lock's first field and enters the guard right away; every
    /// lock built here must be released by ReleaseBWLock on the same thread.
    /// </summary>
    internal static unsafe BWThread.BWGuard.BWLock* InitBWLock(BWThread.BWGuard.BWLock* self, BWThread.BWGuard* guard)
    {
        *(BWThread.BWGuard**)self = guard;
        EnterBWGuard(*(BWThread.BWGuard**)self);
        return self;
    }


    /// <summary>
    /// Leaves the guard that InitBWLock stored, which balances its one entry.
    /// </summary>
    internal static unsafe void ReleaseBWLock(BWThread.BWGuard.BWLock* self)
    {
        LeaveBWGuard(*(BWThread.BWGuard**)self);
    }


    /// <summary>
    /// Returns true only when every character lies in the ASCII range '0' through '9'. Signs,
    /// spaces and decimal points return false, and an empty string returns true because the loop
    /// body never runs.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNumberString(basic_string* str)
    {
        int index = 0;
        while ((uint)index < StringSize(str))
        {
            // 48 and 57 are the ASCII codes for '0' and '9'.
            if (*StringAt(str, (uint)index) >= 48 && *StringAt(str, (uint)index) <= 57)
            {
                index = checked(index + 1);
                continue;
            }
            return false;
        }
        return true;
    }


    internal static unsafe void ReleaseStringStorage(StringBufferHolder* self)
    {
        djl((ContainerCore*)self);
    }


    /// <summary>
    /// Shutdown runs in a fixed order: set the event handle at offset 36, wait for and close the
    /// handle at offset 40, call fbj on the object at offset 104, then wait on the callbacks at
    /// offset 1500.
    /// </summary>
    internal static unsafe void ShutdownThreadPool(BWThreadPool* self)
    {
        SetEvent(*(void**)((nint)self + 36));
        if (*(void**)((nint)self + 40) != null)
        {
            // uint.MaxValue is INFINITE for WaitForSingleObject, so this blocks until that handle
            // is signaled. The handle is then closed, and both steps are skipped when the field is
            // null.
            WaitForSingleObject(*(void**)((nint)self + 40), uint.MaxValue);
            CloseHandle(*(void**)((nint)self + 40));
        }
        fbj((CServiceEventSelect*)((nint)self + 104));
        WaitForThreadCallbacks((CScanner*)((nint)self + 1500));
    }


    internal static unsafe void ReleaseSelectorHolder(SelectorHolder* self)
    {
        dje((VectorCore*)self);
    }


    /// <summary>
    /// Thread messages are accepted here and ignored; the body is empty.
    /// </summary>
    internal static unsafe void OnThreadMessage(BWThreadPool* self, uint msg, Json.Value* root)
    {
    }


    internal static unsafe tag_queryCodeInfoRequest* InitQueryCodeInfoRequest(tag_queryCodeInfoRequest* self)
    {
        fpx((NativeRecordFg*)self);
        return self;
    }


    internal static unsafe void ReleaseQueryCodeInfoRequest(tag_queryCodeInfoRequest* self)
    {
        fpy((NativeRecordFg*)self);
    }


    internal static unsafe StringBufferHolder* ResetStringBuffer(StringBufferHolder* self)
    {
        djx((ContainerCore*)self);
        return self;
    }


    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsStringBufferEmpty(StringBufferHolder* self)
    {
        return IsContainerEmpty((ContainerCore*)self);
    }


    internal static unsafe basic_string* GetStringBufferData(StringBufferHolder* self)
    {
        return djz((ContainerCore*)self);
    }


    internal static unsafe void SetStringBufferData(StringBufferHolder* self, basic_string* _Val)
    {
        dkb((ContainerCore*)self, _Val);
    }


    internal static unsafe void ClearStringBufferData(StringBufferHolder* self)
    {
        dka((ContainerCore*)self);
    }


    internal static unsafe void ReleaseDequeHolder(DequeHolder* self)
    {
        ReleaseDequeRawHolder((DequeRawHolder*)self);
    }


    internal static unsafe void ReleaseListHolder(ListHolder* self)
    {
        ReleaseListRawHolder((ListRawHolder*)self);
    }


    internal static unsafe void ReleaseSetHolder(SetHolder* self)
    {
        ReleaseSetRawHolder((SetRawHolder*)self);
    }


    internal static unsafe void ReleaseDequeRawHolder(DequeRawHolder* self)
    {
        djt((DequeCore*)self);
    }


    internal static unsafe void ReleaseListRawHolder(ListRawHolder* self)
    {
        djv((ListCore*)self);
    }


    internal static unsafe void ReleaseSetRawHolder(SetRawHolder* self)
    {
        djw((SetCore*)self);
    }


    /// <summary>
    /// The int at offset 28 is treated as the element count, and zero means empty. IsVectorEmpty
    /// and IsMapEmpty use the same offset.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsContainerEmpty(ContainerCore* self)
    {
        bool empty;
        if (*(int*)((nint)self + 28) == 0)
        {
            empty = true;
        }
        else
        {
            empty = false;
        }
        return empty;
    }


    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsVectorEmpty(VectorCore* self)
    {
        bool empty;
        if (*(int*)((nint)self + 28) == 0)
        {
            empty = true;
        }
        else
        {
            empty = false;
        }
        return empty;
    }


    internal static unsafe void DeallocateValuePointers(ValuePointerAllocator* self, Json.Value** _Ptr, uint count)
    {
        delete(_Ptr);
    }


    internal static unsafe void DeallocateValuePointerArrays(ValuePointerArrayAllocator* self, Json.Value*** _Ptr, uint count)
    {
        delete(_Ptr);
    }


    internal static unsafe void ReleaseValuePointerArray(ValuePointerArrayAllocator* self, Json.Value*** _Ptr)
    {
        ReleaseValueHandle(_Ptr);
    }


    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsMapEmpty(MapCore* self)
    {
        bool empty;
        if (*(int*)((nint)self + 28) == 0)
        {
            empty = true;
        }
        else
        {
            empty = false;
        }
        return empty;
    }


    internal static unsafe void DeallocateErrorInfo(ErrorInfoAllocator* self, Json.Reader.ErrorInfo* _Ptr, uint count)
    {
        delete(_Ptr);
    }


    internal static unsafe void DeallocateErrorInfoPointers(ErrorInfoPointerAllocator* self, Json.Reader.ErrorInfo** _Ptr, uint count)
    {
        delete(_Ptr);
    }


    internal static unsafe void ReleaseErrorInfoPointers(ErrorInfoPointerAllocator* self, Json.Reader.ErrorInfo** _Ptr)
    {
        ReleaseErrorInfoHandle(_Ptr);
    }


    internal static unsafe StringAllocator* IdentityStorage(StringAllocator* self)
    {
        return self;
    }


    [SpecialName]
    internal static unsafe StringAllocator* AssignStorage(StringAllocator* self, StringAllocator* other)
    {
        return self;
    }


    internal static unsafe void DeallocateStringBuffer(StringAllocator* self, basic_string* _Ptr, uint count)
    {
        delete(_Ptr);
    }


    internal static unsafe basic_string* AllocateStringBuffer(StringAllocator* self, uint _Count)
    {
        return AllocateStrings(_Count, null);
    }


    internal static unsafe void ConstructStringBuffer(StringAllocator* self, basic_string* _Ptr, basic_string* _Val)
    {
        dlq(_Ptr, _Val);
    }


    internal static unsafe void DestroyStringBuffer(StringAllocator* self, basic_string* _Ptr)
    {
        ReleaseStringBuffer(_Ptr);
    }


    /// <summary>
    /// Builds an iterator over this container at the offset read from its int at byte 24, which is
    /// the smallest offset that InitDequeIterator accepts.
    /// </summary>
    internal static unsafe DequeStorage* InitDequeFromContainer(ContainerCore* self, DequeStorage* storage)
    {
        InitDequeOffset(storage, unchecked((uint)(*(int*)((nint)self + 24))), (std._Container_base_aux*)self);
        return storage;
    }


    internal static unsafe void DeallocatePointerArray(PointerArrayAllocator* self, basic_string** _Ptr, uint count)
    {
        delete(_Ptr);
    }


    internal static unsafe void ReleasePointerArray(PointerArrayAllocator* self, basic_string** _Ptr)
    {
        ReleasePointerHandle(_Ptr);
    }


    internal static unsafe basic_string* GetDequeStorage(DequeStorage* self)
    {
        return dlg((DequeIterator*)self);
    }


    internal static unsafe void ReleaseValuePointer(ValuePointerAllocator* self, Json.Value** _Ptr)
    {
        ReleaseValueSlot(_Ptr);
    }


    internal static unsafe void ReleaseErrorInfoStorage(ErrorInfoAllocator* self, Json.Reader.ErrorInfo* _Ptr)
    {
        ReleaseErrorInfo(_Ptr);
    }


    /// <summary>
    /// Reads the allocator at byte 12 of the container, but GetMaxSize ignores that allocator and
    /// returns a constant.
    /// </summary>
    internal static unsafe uint GetContainerCapacity(ContainerCore* self)
    {
        return GetMaxSize((StringAllocator*)((nint)self + 12));
    }


    internal static unsafe basic_string** AllocatePointerArray(PointerArrayAllocator* self, uint _Count)
    {
        return AllocateStringPointers(_Count, null);
    }


    internal static unsafe DequeStorage* InitDequeOffset(DequeStorage* self, uint _Off, std._Container_base_aux* _Pdeque)
    {
        InitDequeIterator((DequeIterator*)self, _Off, _Pdeque);
        return self;
    }


    /// <summary>
    /// The constant is positive, so the fallback of 1 is never chosen and the constant itself is
    /// returned.
    /// </summary>
    internal static unsafe uint GetMaxSize(StringAllocator* self)
    {
        uint count = 153391689u;
        uint size;
        if (0u < count)
        {
            size = count;
        }
        else
        {
            size = 1u;
        }
        return size;
    }


    /// <summary>
    /// Starts from a zeroed iterator, checks the offset and then stores the container and offset.
    /// </summary>
    internal static unsafe DequeIterator* InitDequeIterator(DequeIterator* self, uint _Off, std._Container_base_aux* _Pdeque)
    {
        InitDequeIteratorBase((DequeIteratorBase*)self);
        // _invalid_parameter_noinfo is called when there is no container or when _Off falls
        // outside [start, start + count], using the ints at offsets 24 and 28. For example, with
        // start 3 and count 5, offsets 3 through 8 pass, and 8 is the one-past-end position.
        if (_Pdeque == null || checked(unchecked((uint)(*(int*)((nint)_Pdeque + 24)))) > _Off || _Off > checked(unchecked((uint)(*(int*)((nint)_Pdeque + 24) + *(int*)((nint)_Pdeque + 28)))))
        {
            _invalid_parameter_noinfo();
        }
        SetIteratorContainer((std._Iterator_base_aux*)self, _Pdeque);
        *(int*)((nint)self + 4) = unchecked((int)_Off);
        // The offset has just been stored at byte 4, after the container link set by
        // SetIteratorContainer.
        return self;
    }


    internal static unsafe DequeIteratorBase* InitDequeIteratorBase(DequeIteratorBase* self)
    {
        ResetIteratorBase((IteratorAuxBase*)self);
        return self;
    }


    internal static unsafe IteratorAuxBase* ResetIteratorBase(IteratorAuxBase* self)
    {
        ResetIterator((std._Iterator_base_aux*)self);
        return self;
    }


    internal static unsafe void ReleaseValueHandle(Json.Value*** _Ptr)
    {
    }


    internal static unsafe void ReleaseErrorInfoHandle(Json.Reader.ErrorInfo** _Ptr)
    {
    }


    /// <summary>
    /// Flags 0 means the string is torn down in place and its memory is kept; the container's
    /// storage owns it.
    /// </summary>
    internal static unsafe void ReleaseStringBuffer(basic_string* _Ptr)
    {
        DestroyAndFreeStringBuffer(_Ptr, 0u);
    }


    internal static unsafe void ReleasePointerHandle(basic_string** _Ptr)
    {
    }


    internal static unsafe void ReleaseValueSlot(Json.Value** _Ptr)
    {
    }


    internal static unsafe void ReleaseErrorInfo(Json.Reader.ErrorInfo* _Ptr)
    {
        DestroyAndFreeErrorInfo(_Ptr, 0u);
    }


    internal static unsafe PointerArrayAllocator* IdentityPointerArray(PointerArrayAllocator* self, StringAllocator* _)
    {
        return self;
    }


    internal static unsafe StorageAccessor* IdentityStorageAccessor(StorageAccessor* self, StringAllocator* _)
    {
        return self;
    }


    /// <summary>
    /// fpo tears down the string; flag bit 0 decides whether the object's memory is freed as well.
    /// </summary>
    internal static unsafe void* DestroyAndFreeStringBuffer(basic_string* self, uint flags)
    {
        fpo(self);
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return self;
    }


    internal static unsafe void* DestroyAndFreeErrorInfo(Json.Reader.ErrorInfo* self, uint flags)
    {
        ReleaseErrorInfoBuffer(self);
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return self;
    }


    /// <summary>
    /// The string member of ErrorInfo starts at byte 12 and is the only part that needs teardown
    /// here.
    /// </summary>
    internal static unsafe void ReleaseErrorInfoBuffer(Json.Reader.ErrorInfo* self)
    {
        fpo((basic_string*)((nint)self + 12));
    }


    internal static unsafe DradeLor.CSqliteHandle* GetSqliteHandle(SqliteHandleHolder* self)
    {
        return *(DradeLor.CSqliteHandle**)self;
    }


    internal static unsafe basic_string** UnwrapStringIterator(basic_string*** _It)
    {
        basic_string** result;
        std._Unchanged_checked_iterator_base_type_tag tag;
        result = UnwrapStringIterator(_It, tag);
        return result;
    }


    internal static unsafe std._Scalar_ptr_iterator_tag MakeScalarPtrTagForStrings(basic_string*** first, basic_string*** last)
    {
        std._Scalar_ptr_iterator_tag result, tag;
        result = tag;
        return result;
    }


    /// <summary>
    /// Same block copy as CopyScalarRange, used here for arrays of string pointers; the returned
    /// pointer is one past the last slot written.
    /// </summary>
    internal static unsafe basic_string** CopyStringPointers(basic_string** _First, basic_string** _Last, basic_string** _Dest, PointerArrayAllocator* allocator, std._Scalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        uint count = (uint)(int)((nint)_Last - (nint)_First >> 2);
        basic_string** result;
        basic_string** end = (basic_string**)((nint)_Dest + (int)(count * 4u));
        if (count > 0u)
        {
            memmove_s(_Dest, count * 4u, _First, count * 4u);
        }
        result = end;
        return result;
    }


    internal static unsafe void FillStringPointers(basic_string** _First, uint _Count, basic_string** _Val, PointerArrayAllocator* allocator, std._Scalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        dmq(_First, _Count, _Val);
    }


    /// <summary>
    /// String-pointer slots own nothing, so destroying a range of them does no work.
    /// </summary>
    internal static unsafe void DestroyPointerRange(basic_string** _First, basic_string** _Last, PointerArrayAllocator* _Al, std._Scalar_ptr_iterator_tag pointerCategory)
    {
    }


    internal static unsafe SqliteHandleHolder* SetSqliteHandle(SqliteHandleHolder* self, DradeLor.CSqliteHandle* _Ptr)
    {
        *(DradeLor.CSqliteHandle**)self = _Ptr;
        return self;
    }


    internal static unsafe basic_string** UnwrapStringIterator(basic_string*** _It, std._Unchanged_checked_iterator_base_type_tag tag)
    {
        return *_It;
    }


    internal static unsafe std.random_access_iterator_tag* PassThroughRandomTag(std.random_access_iterator_tag* self, basic_string*** iterator)
    {
        return self;
    }


    /// <summary>
    /// Same counted fill as FillScalarCount, for string-pointer slots, with 4-byte steps and a stop
    /// at zero that keeps the checked decrement from underflowing.
    /// </summary>
    internal static unsafe void FillStringPointerCount(basic_string** _First, uint _Count, basic_string** _Val, std._Range_checked_iterator_tag rangeChecked)
    {
        while (0u < _Count)
        {
            *(int*)_First = *(int*)_Val;
            _Count = checked(_Count - 1u);
            _First = (basic_string**)((nint)_First + 4);
        }
    }


    internal static unsafe int DeleteFile(char* lpFileName)
    {
        return DeleteFileW(lpFileName);
    }


    /// <summary>
    /// The self argument is not used; the callback is attached to a newly created control.
    /// </summary>
    internal static unsafe void ApplyUICallback(UIManager* self, void* callback)
    {
        SetMessageCallback(CreateMessageControl(), callback);
    }


    /// <summary>
    /// Sets the first one-byte flag to 1 and clears the next three, giving the defaults that
    /// InitFeatures relies on.
    /// </summary>
    internal static unsafe Json.Features* ResetFeatures(Json.Features* self)
    {
        // Initialize Json.Features.
        *(byte*)self = 1;
        *(byte*)((nint)self + 1) = 0;
        *(byte*)((nint)self + 2) = 0;
        *(byte*)((nint)self + 3) = 0;
        return self;
    }


    internal static unsafe Json.Features* InitFeatures(Json.Features* self)
    {
        ResetFeatures(self);
        return self;
    }


    /// <summary>
    /// Scans the half-open range [begin, end) for LF (10) or CR (13); an empty or reversed range
    /// returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsLineBreakRange(sbyte* begin, sbyte* end)
    {
        while ((nuint)(nint)begin < (nuint)(nint)end)
        {
            if (*begin == 10 || *begin == 13)
            {
                return true;
            }
            begin = (sbyte*)((nint)begin + 1);
        }
        return false;
    }


    /// <summary>
    /// When the byte at offset 140 is set, dni is called again until it returns a token that is not
    /// a comment; otherwise a single token is read, comments included.
    /// </summary>
    internal static unsafe void ReadTokenSkippingComments(Json.Reader* self, Json.Reader.Token* token)
    {
        if (*(byte*)((nint)self + 140) != 0)
        {
            do
            {
                dni(self, token);
            } while (*(Json.Reader.TokenType*)token == Json.Reader.TokenType.tokenComment);
        }
        else
        {
            dni(self, token);
        }
    }


    /// <summary>
    /// Runs after a '/' has been consumed. It reads one more character to choose the comment form,
    /// parses the rest, and may record the comment with a placement. It returns false only when
    /// that parse fails.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryReadComment(Json.Reader* self)
    {
        bool successful;
        sbyte c;
        // The read pointer at offset 100 is already past the '/', so one is subtracted to point
        // the comment at its opening slash.
        sbyte* commentBegin = *(sbyte**)((nint)self + 100) - 1;
        c = doe(self);
        successful = false;
        // 42 is '*', which starts a block comment parsed by dno, and 47 is '/', which starts a
        // line comment parsed by dnp. Any other character leaves the result false.
        if (c == 42)
        {
            successful = dno(self);
        }
        else if (c == 47)
        {
            successful = dnp(self);
        }
        Json.CommentPlacement placement;
        bool result;
        if (!successful)
        {
            result = false;
        }
        else
        {
            // A comment is passed to dnn only when the byte at offset 144 is set; otherwise it is
            // parsed and dropped, but the method still returns true.
            if (*(byte*)((nint)self + 144) != 0)
            {
                placement = Json.CommentPlacement.commentBefore;
                // Placement becomes same-line only when the pointer at offset 104 is set and no
                // line break lies between it and the comment start.
                if (*(int*)((nint)self + 104) != 0 && !IsLineBreakRange(*(sbyte**)((nint)self + 104), commentBegin))
                {
                    // A block comment that itself spans a line break stays commentBefore even if
                    // it starts on the same line; line comments skip this check.
                    if (c != 42 || !IsLineBreakRange(commentBegin, *(sbyte**)((nint)self + 100)))
                    {
                        placement = Json.CommentPlacement.commentAfterOnSameLine;
                    }
                }
                // The range handed to dnn runs from the opening slash to the current read pointer,
                // so it covers the whole comment text including its delimiters.
                dnn(self, commentBegin, *(sbyte**)((nint)self + 100), placement);
            }
            result = true;
        }
        return result;
    }
}
