/*
 * Holds low-level helpers that work on raw memory through fixed byte offsets rather than typed
 * fields. The socket helpers read an exact byte count within a time budget. They also stop a
 * select-style service by clearing its run flag, waiting for a counter to drain and closing its
 * socket slots. A circular list of SOCK_PACK values and a vector of 8-byte tag_TLV records each
 * have checked iterators that send out-of-range use to _invalid_parameter_noinfo. The markup
 * helpers pack element positions into bit fields and keep a growable stack of 20-byte node
 * positions whose top index starts at -1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Loops recv until nLen bytes sit in psz, writing each chunk at offset i so partial reads are
    /// appended in order. Returns true only when exactly nLen bytes arrived. A recv result of 0 or
    /// below returns false at once and drops what was read. Elapsed time is checked only after a
    /// recv returns, so nWaitTime does not cut a blocking recv short. With nLen 0 the loop never
    /// runs and the result is true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReceiveWithTimeout(CServiceEventSelect* d, uint sock, sbyte* psz, int nLen, uint nWaitTime)
    {
        int i = 0;
        uint start = GetTickCount();
        while (i < nLen)
        {
            int n = recv(sock, psz + i, nLen - i, 0);
            // 0 means the peer closed the connection: no more bytes will come.
            if (n <= 0)
            {
                return false;
            }
            i += n;
            // Unsigned subtraction keeps the elapsed time right across a tick counter wrap: start
            // 0xFFFFFFF0 and now 0x10 give 0x20 ms. A break here after the last needed bytes still
            // returns true below.
            if (GetTickCount() - start > nWaitTime)
            {
                break;
            }
        }
        return i == nLen;
    }

    /// <summary>
    /// Stops the loop of d by clearing the byte flag at offset 4, then polls every 10 ms until the
    /// int at offset 8 reads zero, so sockets are closed only after that counter drains. It then
    /// walks 64 slots of 16 bytes starting at offset 268, closing each socket that is not -1 and
    /// marking its slot -1. Returns true at once when the flag was already clear, leaving the slots
    /// untouched.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StopEventSelect(CServiceEventSelect* d)
    {
        if (*((byte*)d + 4) == 0)
        {
            return true;
        }
        *((sbyte*)d + 4) = 0;
        // There is no time limit on this wait; the call returns only once the counter at offset 8
        // reaches zero.
        while (*(int*)((byte*)d + 8) != 0)
        {
            Sleep(10u);
        }
        *((sbyte*)d + 4) = 0;
        for (int n = 0; n < 64; n++)
        {
            int* sock = (int*)((byte*)d + 268 + n * 16);
            if (-1 != *sock)
            {
                closesocket((uint)*sock);
                *sock = -1;
            }
        }
        return true;
    }

    /// <summary>
    /// The element count sits in the list header at offset 24; ListClear resets it to zero.
    /// </summary>
    internal static unsafe uint ListSize(std.SockPackList* d)
    {
        return *(uint*)((byte*)d + 24);
    }

    /// <summary>
    /// This chain only forwards through the base views to DestroyContainerBase; ListClear and
    /// ListTidy are the methods here that free nodes.
    /// </summary>
    internal static unsafe void DestroyListValue(std.SockPackListValue* d)
    {
        DestroyListPointers((std.SockPackListPointers*)d);
    }

    internal static unsafe void DestroyListPointers(std.SockPackListPointers* d)
    {
        DestroyListNodes((std.SockPackListNodes*)d);
    }

    internal static unsafe void DestroyListNodes(std.SockPackListNodes* d)
    {
        DestroyContainerBase((std.SockPackListBase*)d);
    }

    /// <summary>
    /// The list is circular with a sentinel head at offset 20, so the first element is
    /// head-&gt;next; on an empty list head-&gt;next is the head itself and begin equals end.
    /// </summary>
    internal static unsafe std.SockPackList.iterator* ListBegin(std.SockPackList* d, std.SockPackList.iterator* where)
    {
        std.SockPackListNodes._Node* head = *(std.SockPackListNodes._Node**)((byte*)d + 20);
        InitIterator(where, *NextNodeRef(head), d);
        return where;
    }

    internal static unsafe std.SockPackList.const_iterator* ListBegin(std.SockPackList* d, std.SockPackList.const_iterator* where)
    {
        std.SockPackListNodes._Node* head = *(std.SockPackListNodes._Node**)((byte*)d + 20);
        InitConstIterator(where, *NextNodeRef(head), d);
        return where;
    }

    /// <summary>
    /// End is the sentinel head; the checked helpers reject dereferencing or incrementing an
    /// iterator that sits on it.
    /// </summary>
    internal static unsafe std.SockPackList.iterator* ListEnd(std.SockPackList* d, std.SockPackList.iterator* where)
    {
        InitIterator(where, *(std.SockPackListNodes._Node**)((byte*)d + 20), d);
        return where;
    }

    internal static unsafe std.SockPackList.const_iterator* ListEnd(std.SockPackList* d, std.SockPackList.const_iterator* where)
    {
        InitConstIterator(where, *(std.SockPackListNodes._Node**)((byte*)d + 20), d);
        return where;
    }

    /// <summary>
    /// Clears all elements, then releases the sentinel: its two link slots go through the
    /// node-pointer allocator at offset 12 and the node through the node allocator at offset 8. The
    /// head pointer is nulled afterwards, so begin, end and clear need a new head before they are
    /// used again.
    /// </summary>
    internal static unsafe void ListTidy(std.SockPackList* d)
    {
        ListClear(d);
        std.SockPackListNodes._Node* head = *(std.SockPackListNodes._Node**)((byte*)d + 20);
        DestroyNodeRef((std.SockPackNodePtrAllocator*)((byte*)d + 12), NextNodeRef(head));
        DestroyNodeRef((std.SockPackNodePtrAllocator*)((byte*)d + 12), PrevNodeRef(head));
        FreeNode((std.SockPackNodeAllocator*)((byte*)d + 8), head, 1u);
        *(std.SockPackListNodes._Node**)((byte*)d + 20) = null;
    }

    /// <summary>
    /// These allocators carry no state, so constructing or copying one just returns the target
    /// pointer.
    /// </summary>
    internal static unsafe std.SockPackAllocator* CreatePackAllocator(std.SockPackAllocator* d)
    {
        return d;
    }

    [SpecialName]
    internal static unsafe std.SockPackAllocator* CreatePackAllocator(std.SockPackAllocator* d, std.SockPackAllocator* other)
    {
        return d;
    }

    /// <summary>
    /// Shares the const iterator's checks: an invalid iterator, or one on the sentinel, reaches
    /// _invalid_parameter_noinfo.
    /// </summary>
    internal static unsafe SOCK_PACK* DereferenceIterator(std.SockPackList.iterator* d)
    {
        return DereferenceConstIterator((std.SockPackList.const_iterator*)d);
    }

    /// <summary>
    /// Node layout: next link at offset 0, previous link at offset 4, SOCK_PACK value from offset
    /// 8. These return the link's address so callers can both read and rewrite it.
    /// </summary>
    internal static unsafe std.SockPackListNodes._Node** NextNodeRef(std.SockPackListNodes._Node* _Pnode)
    {
        return (std.SockPackListNodes._Node**)_Pnode;
    }

    internal static unsafe std.SockPackListNodes._Node** PrevNodeRef(std.SockPackListNodes._Node* _Pnode)
    {
        return (std.SockPackListNodes._Node**)((byte*)_Pnode + 4);
    }

    /// <summary>
    /// Detaches the whole chain before freeing it. The head is made to point to itself and the size
    /// is set to 0 first, so the list already reads as empty while the old nodes are walked. The
    /// walk starts at the old first node and stops on reaching the head, saving each next link
    /// before its node is freed. On an empty list the saved first node is the head, so nothing is
    /// freed.
    /// </summary>
    internal static unsafe void ListClear(std.SockPackList* d)
    {
        std.SockPackListNodes._Node* head = *(std.SockPackListNodes._Node**)((byte*)d + 20);
        std.SockPackListNodes._Node* _Pnode = *NextNodeRef(head);
        *NextNodeRef(head) = head;
        *PrevNodeRef(head) = head;
        *(uint*)((byte*)d + 24) = 0;
        while (_Pnode != *(std.SockPackListNodes._Node**)((byte*)d + 20))
        {
            std.SockPackListNodes._Node* _Pnext = *NextNodeRef(_Pnode);
            DestroyNode((std.SockPackNodeAllocator*)((byte*)d + 8), _Pnode);
            FreeNode((std.SockPackNodeAllocator*)((byte*)d + 8), _Pnode, 1u);
            _Pnode = _Pnext;
        }
    }

    /// <summary>
    /// The count argument is not used; the node is released with delete.
    /// </summary>
    internal static unsafe void FreeNode(std.SockPackNodeAllocator* d, std.SockPackListNodes._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// _Count is passed to fdd with a null second argument, and the result is returned as the node
    /// pointer.
    /// </summary>
    internal static unsafe std.SockPackListNodes._Node* AllocateNode(std.SockPackNodeAllocator* d, uint _Count)
    {
        return fdd(_Count, null);
    }

    /// <summary>
    /// DestroyNodeObject has an empty body, so destroying a node runs no per-value cleanup.
    /// </summary>
    internal static unsafe void DestroyNode(std.SockPackNodeAllocator* d, std.SockPackListNodes._Node* _Ptr)
    {
        DestroyNodeObject(_Ptr);
    }

    internal static unsafe void ConstructNodeRef(std.SockPackNodePtrAllocator* d, std.SockPackListNodes._Node** _Ptr, std.SockPackListNodes._Node** _Val)
    {
        ConstructNodePointer(_Ptr, _Val);
    }

    internal static unsafe void DestroyNodeRef(std.SockPackNodePtrAllocator* d, std.SockPackListNodes._Node** _Ptr)
    {
        DestroyNodePointer(_Ptr);
    }

    internal static unsafe std.SockPackList.iterator* InitIterator(std.SockPackList.iterator* d, std.SockPackListNodes._Node* _Pnode, std.SockPackList* _Plist)
    {
        InitConstIterator((std.SockPackList.const_iterator*)d, _Pnode, _Plist);
        return d;
    }

    /// <summary>
    /// Resets the iterator base, stores the node at offset 4 and binds the iterator to _Plist. A
    /// null list reaches _invalid_parameter_noinfo before the binding call.
    /// </summary>
    internal static unsafe std.SockPackList.const_iterator* InitConstIterator(std.SockPackList.const_iterator* d, std.SockPackListNodes._Node* _Pnode, std.SockPackList* _Plist)
    {
        InitListIteratorBase((std.SockPackListIteratorBase*)d);
        *(std.SockPackListNodes._Node**)((byte*)d + 4) = _Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        SetIteratorContainer((std._Iterator_base_aux*)d, (std._Container_base_aux*)_Plist);
        return d;
    }

    /// <summary>
    /// Rejects an iterator that fails IsIteratorValid, or one on the sentinel read from offset 20
    /// of the container dfv returns. Otherwise returns the value stored 8 bytes into the node.
    /// </summary>
    internal static unsafe SOCK_PACK* DereferenceConstIterator(std.SockPackList.const_iterator* d)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)d))
        {
            _invalid_parameter_noinfo();
        }
        std.SockPackListNodes._Node* node = *(std.SockPackListNodes._Node**)((byte*)d + 4);
        if (node == *(std.SockPackListNodes._Node**)((byte*)dfv((std._Iterator_base_aux*)d) + 20))
        {
            _invalid_parameter_noinfo();
        }
        return NodeValue(node);
    }

    internal static unsafe std.SockPackListNodes._Node* GetIteratorNode(std.SockPackList.const_iterator* d)
    {
        return *(std.SockPackListNodes._Node**)((byte*)d + 4);
    }

    internal static unsafe std.SockPackListIteratorBase* InitListIteratorBase(std.SockPackListIteratorBase* d)
    {
        InitIteratorBase((std.SockPackListIteratorBaseAux*)d);
        return d;
    }

    internal static unsafe std.SockPackListIteratorBaseAux* InitIteratorBase(std.SockPackListIteratorBaseAux* d)
    {
        ResetIterator((std._Iterator_base_aux*)d);
        return d;
    }

    /// <summary>
    /// The SOCK_PACK payload follows the two 4-byte link fields, hence offset 8.
    /// </summary>
    internal static unsafe SOCK_PACK* NodeValue(std.SockPackListNodes._Node* _Pnode)
    {
        return (SOCK_PACK*)((byte*)_Pnode + 8);
    }

    /// <summary>
    /// The maximum comes from the allocator at offset 16 and is a fixed constant, independent of
    /// the current size.
    /// </summary>
    internal static unsafe uint ListMaxSize(std.SockPackList* d)
    {
        return PackAllocatorMaxSize((std.SockPackAllocator*)((byte*)d + 16));
    }

    internal static unsafe void ConstructPack(std.SockPackAllocator* d, SOCK_PACK* _Ptr, SOCK_PACK* _Val)
    {
        fdi(_Ptr, _Val);
    }

    /// <summary>
    /// Advancing from the sentinel is refused, so end cannot be stepped past. Otherwise the stored
    /// node becomes its next link; from the last element this lands on the sentinel, which equals
    /// ListEnd.
    /// </summary>
    internal static unsafe std.SockPackList.const_iterator* IncrementConstIterator(std.SockPackList.const_iterator* d)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)d))
        {
            _invalid_parameter_noinfo();
        }
        std.SockPackListNodes._Node** node = (std.SockPackListNodes._Node**)((byte*)d + 4);
        if (*node == *(std.SockPackListNodes._Node**)((byte*)dfv((std._Iterator_base_aux*)d) + 20))
        {
            _invalid_parameter_noinfo();
        }
        *node = *NextNodeRef(*node);
        return d;
    }

    /// <summary>
    /// The 0u &lt; count test always holds for this constant, so the constant is returned and the
    /// fallback of 1 never applies.
    /// </summary>
    internal static unsafe uint PackAllocatorMaxSize(std.SockPackAllocator* d)
    {
        uint count = 357913941u;
        return 0u < count ? count : 1u;
    }

    internal static unsafe std.SockPackNodePtrAllocator* InitNodeRefAllocator(std.SockPackNodePtrAllocator* d, std.SockPackAllocator* other)
    {
        return d;
    }

    internal static unsafe void DestroyNodeObject(std.SockPackListNodes._Node* _Ptr)
    {
    }

    /// <summary>
    /// Writes the node pointer read from _Val into the slot PlacementNew yields for _Ptr, and skips
    /// the store if that slot comes back null.
    /// </summary>
    internal static unsafe void ConstructNodePointer(std.SockPackListNodes._Node** _Ptr, std.SockPackListNodes._Node** _Val)
    {
        std.SockPackListNodes._Node** place = (std.SockPackListNodes._Node**)PlacementNew(4u, _Ptr);
        if (place != null)
        {
            *place = *_Val;
        }
    }

    internal static unsafe void DestroyNodePointer(std.SockPackListNodes._Node** _Ptr)
    {
    }

    internal static unsafe std.SockPackNodeAllocator* InitNodeAllocator(std.SockPackNodeAllocator* d, std.SockPackAllocator* other)
    {
        return d;
    }

    internal static unsafe std.StorageAccessor* InitStorageAccessor(std.StorageAccessor* d, std.SockPackAllocator* other)
    {
        return d;
    }

    internal static unsafe std.bidirectional_iterator_tag* GetIteratorCategory(std.bidirectional_iterator_tag* d, std.SockPackList.const_iterator* __unnamed002)
    {
        return d;
    }

    /// <summary>
    /// Unlike increment, this moves to the previous link before checking. Stepping back from begin
    /// lands on the sentinel and is then reported through _invalid_parameter_noinfo, after the
    /// stored node has already changed.
    /// </summary>
    internal static unsafe std.SockPackList.const_iterator* DecrementConstIterator(std.SockPackList.const_iterator* d)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)d))
        {
            _invalid_parameter_noinfo();
        }
        std.SockPackListNodes._Node** node = (std.SockPackListNodes._Node**)((byte*)d + 4);
        *node = *PrevNodeRef(*node);
        if (*node == *(std.SockPackListNodes._Node**)((byte*)dfv((std._Iterator_base_aux*)d) + 20))
        {
            _invalid_parameter_noinfo();
        }
        return d;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ConstIteratorsDiffer(std.SockPackList.const_iterator* d, std.SockPackList.const_iterator* _Right)
    {
        return !ConstIteratorsEqual(d, _Right);
    }

    /// <summary>
    /// Two iterators are equal when they pass the checks and hold the same node pointer at offset
    /// 4. A left iterator failing IsIteratorValid, or a pair failing IteratorsEqual, goes to
    /// _invalid_parameter_noinfo first.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ConstIteratorsEqual(std.SockPackList.const_iterator* d, std.SockPackList.const_iterator* _Right)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)d) || !IteratorsEqual((std._Iterator_base_aux*)d, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        return *(std.SockPackListNodes._Node**)((byte*)d + 4) == *(std.SockPackListNodes._Node**)((byte*)_Right + 4);
    }

    /// <summary>
    /// Frees the buffer named by the second 4-byte field of every TLV record in vecParams, in index
    /// order. The records and the vector storage stay in place, with the freed pointers still
    /// stored in them.
    /// </summary>
    internal static unsafe void FreeParamData(CTaxServiceHandle* d, std.TlvVector* vecParams)
    {
        for (uint i = 0; i < TlvCount(vecParams); i++)
        {
            FreeBuffer(*(void**)((byte*)TlvAt(vecParams, i) + 4));
        }
    }

    internal static unsafe void HandleSocketEvent(CTaxServiceHandle* d, uint sock)
    {
    }

    /// <summary>
    /// The vector keeps first, last and end-of-storage pointers at offsets 12, 16 and 20. Records
    /// are 8 bytes, so the byte gap is shifted right by 3: first at 0x1000 and last at 0x1018 give
    /// 24 bytes, which is 3 records.
    /// </summary>
    internal static unsafe uint TlvCount(std.TlvVector* d)
    {
        byte* first = *(byte**)((byte*)d + 12);
        byte* last = *(byte**)((byte*)d + 16);
        return (uint)((last - first) >> 3);
    }

    internal static unsafe void DestroyTlvVectorWrapper(std.TlvVectorValue* d)
    {
        DestroyContainerBase((std.TlvVectorBase*)d);
    }

    /// <summary>
    /// Uses the same 8-byte stride as TlvCount but measures to the end of storage; a vector without
    /// storage reports 0.
    /// </summary>
    internal static unsafe uint TlvCapacity(std.TlvVector* d)
    {
        byte* first = *(byte**)((byte*)d + 12);
        if (first == null)
        {
            return 0;
        }
        byte* end = *(byte**)((byte*)d + 20);
        return (uint)((end - first) >> 3);
    }

    /// <summary>
    /// Begin wraps first and end wraps last, both bound to this vector so the range check in
    /// InitTlvConstIterator accepts them.
    /// </summary>
    internal static unsafe std.TlvIterator* TlvBegin(std.TlvVector* d, std.TlvIterator* _Ret)
    {
        InitTlvIterator(_Ret, *(tag_TLV**)((byte*)d + 12), (std._Container_base_aux*)d);
        return _Ret;
    }

    internal static unsafe std.TlvIterator* TlvEnd(std.TlvVector* d, std.TlvIterator* _Ret)
    {
        InitTlvIterator(_Ret, *(tag_TLV**)((byte*)d + 16), (std._Container_base_aux*)d);
        return _Ret;
    }

    /// <summary>
    /// Overwrites the three pointers without freeing them, so existing storage has to be released
    /// with ReleaseTlvStorage beforehand. A zero capacity leaves the vector empty and returns
    /// false. A request above TlvMaxSize goes to fev instead of allocating. Otherwise one block is
    /// taken, first and last point at its start, and end-of-storage sits _Capacity * 8 bytes later:
    /// 4 records give a 32-byte block with capacity 4 and count 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReserveTlvStorage(std.TlvVector* d, uint _Capacity)
    {
        *(tag_TLV**)((byte*)d + 12) = null;
        *(tag_TLV**)((byte*)d + 16) = null;
        *(tag_TLV**)((byte*)d + 20) = null;
        if (_Capacity == 0)
        {
            return false;
        }
        if (TlvMaxSize(d) < _Capacity)
        {
            fev();
        }
        else
        {
            tag_TLV* first = AllocateTlv((std.TlvAllocator*)((byte*)d + 8), _Capacity);
            *(tag_TLV**)((byte*)d + 12) = first;
            *(tag_TLV**)((byte*)d + 16) = first;
            *(tag_TLV**)((byte*)d + 20) = (tag_TLV*)((byte*)first + (int)_Capacity * 8);
        }
        return true;
    }

    /// <summary>
    /// Destroys the records in [first, last), returns the block with its capacity count, then nulls
    /// all three pointers. With no storage it only re-nulls them, so a repeated call frees nothing
    /// further.
    /// </summary>
    internal static unsafe void ReleaseTlvStorage(std.TlvVector* d)
    {
        tag_TLV* first = *(tag_TLV**)((byte*)d + 12);
        if (first != null)
        {
            DestroyTlvRange(d, first, *(tag_TLV**)((byte*)d + 16));
            byte* end = *(byte**)((byte*)d + 20);
            DeallocateTlv((std.TlvAllocator*)((byte*)d + 8), first, (uint)((end - (byte*)first) >> 3));
        }
        *(tag_TLV**)((byte*)d + 12) = null;
        *(tag_TLV**)((byte*)d + 16) = null;
        *(tag_TLV**)((byte*)d + 20) = null;
    }

    /// <summary>
    /// Constructs _Count copies of _Val in raw storage at _Ptr and returns the address just past
    /// them; _Count 3 gives _Ptr plus 24 bytes.
    /// </summary>
    internal static unsafe tag_TLV* FillTlvRange(std.TlvVector* d, tag_TLV* _Ptr, uint _Count, tag_TLV* _Val)
    {
        UninitializedFillN(_Ptr, _Count, _Val, (std.TlvAllocator*)((byte*)d + 8));
        return (tag_TLV*)((byte*)_Ptr + (int)(_Count * 8u));
    }

    internal static unsafe std.TlvAllocator* CreateTlvAllocator(std.TlvAllocator* d)
    {
        return d;
    }

    [SpecialName]
    internal static unsafe std.TlvAllocator* CreateTlvAllocator(std.TlvAllocator* d, std.TlvAllocator* other)
    {
        return d;
    }

    internal static unsafe tag_TLV* DereferenceTlvIterator(std.TlvIterator* d)
    {
        return DereferenceTlvConstIterator((std.TlvConstIterator*)d);
    }

    /// <summary>
    /// A fixed record count from the allocator at offset 8; ReserveTlvStorage compares requests
    /// against it.
    /// </summary>
    internal static unsafe uint TlvMaxSize(std.TlvVector* d)
    {
        return TlvAllocatorMaxSize((std.TlvAllocator*)((byte*)d + 8));
    }

    internal static unsafe void DestroyTlvRange(std.TlvVector* d, tag_TLV* _First, tag_TLV* _Last)
    {
        DestroyAllocatedRange(_First, _Last, (std.TlvAllocator*)((byte*)d + 8));
    }

    /// <summary>
    /// The count is not used; the whole block is freed with delete.
    /// </summary>
    internal static unsafe void DeallocateTlv(std.TlvAllocator* d, tag_TLV* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe tag_TLV* AllocateTlv(std.TlvAllocator* d, uint _Count)
    {
        return ffr(_Count, null);
    }

    internal static unsafe std.TlvIterator* InitTlvIterator(std.TlvIterator* d, tag_TLV* _Ptr, std._Container_base_aux* _Pvector)
    {
        InitTlvConstIterator((std.TlvConstIterator*)d, _Ptr, _Pvector);
        return d;
    }

    internal static unsafe std.TlvIterator* AdvanceTlvIterator(std.TlvIterator* d, int _Off)
    {
        AdvanceTlvConstIterator((std.TlvConstIterator*)d, _Off);
        return d;
    }

    /// <summary>
    /// Valid targets lie in [first, last). A pointer at or past last (offset 16 of the bound
    /// vector) fails, so the end iterator cannot be dereferenced.
    /// </summary>
    internal static unsafe tag_TLV* DereferenceTlvConstIterator(std.TlvConstIterator* d)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)d))
        {
            _invalid_parameter_noinfo();
        }
        tag_TLV* ptr = *(tag_TLV**)((byte*)d + 4);
        if (ptr >= *(tag_TLV**)((byte*)dfv((std._Iterator_base_aux*)d) + 16))
        {
            _invalid_parameter_noinfo();
        }
        return ptr;
    }

    /// <summary>
    /// Returns left minus right in records, so the sign shows order: pointers 40 bytes apart give
    /// 5, or -5 with the operands swapped.
    /// </summary>
    internal static unsafe int TlvIteratorDistance(std.TlvConstIterator* d, std.TlvConstIterator* _Right)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)d) || !IteratorsEqual((std._Iterator_base_aux*)d, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        return (int)((*(byte**)((byte*)d + 4) - *(byte**)((byte*)_Right + 4)) >> 3);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TlvIteratorsDiffer(std.TlvConstIterator* d, std.TlvConstIterator* _Right)
    {
        return !TlvIteratorsEqual(d, _Right);
    }

    internal static unsafe uint TlvAllocatorMaxSize(std.TlvAllocator* d)
    {
        uint count = 536870911u;
        return 0u < count ? count : 1u;
    }

    /// <summary>
    /// Accepts pointers in the closed range [first, last], so an end iterator equal to last is
    /// allowed. A null vector, or a pointer before first or past last, reaches
    /// _invalid_parameter_noinfo. The container is bound and the pointer stored only after these
    /// checks.
    /// </summary>
    internal static unsafe std.TlvConstIterator* InitTlvConstIterator(std.TlvConstIterator* d, tag_TLV* _Ptr, std._Container_base_aux* _Pvector)
    {
        InitTlvIteratorBase((std.TlvIteratorBase*)d);
        if (_Pvector == null || *(tag_TLV**)((byte*)_Pvector + 12) > _Ptr || !(_Ptr <= *(tag_TLV**)((byte*)_Pvector + 16)))
        {
            _invalid_parameter_noinfo();
        }
        SetIteratorContainer((std._Iterator_base_aux*)d, _Pvector);
        *(tag_TLV**)((byte*)d + 4) = _Ptr;
        return d;
    }

    /// <summary>
    /// Moves by _Off records, that is _Off * 8 bytes, and accepts the result only inside [first,
    /// last]. From first, _Off 2 moves 16 bytes and needs a count of at least 2. Negative offsets
    /// step back under the same bounds.
    /// </summary>
    internal static unsafe std.TlvConstIterator* AdvanceTlvConstIterator(std.TlvConstIterator* d, int _Off)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)d))
        {
            _invalid_parameter_noinfo();
        }
        byte* moved = *(byte**)((byte*)d + 4) + _Off * 8;
        byte* container = (byte*)dfv((std._Iterator_base_aux*)d);
        if (moved > *(byte**)(container + 16) || moved < *(byte**)(container + 12))
        {
            _invalid_parameter_noinfo();
        }
        *(byte**)((byte*)d + 4) = moved;
        return d;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TlvIteratorsEqual(std.TlvConstIterator* d, std.TlvConstIterator* _Right)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)d) || !IteratorsEqual((std._Iterator_base_aux*)d, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        return *(tag_TLV**)((byte*)d + 4) == *(tag_TLV**)((byte*)_Right + 4);
    }

    internal static unsafe std.TlvIteratorBase* InitTlvIteratorBase(std.TlvIteratorBase* d)
    {
        InitTlvIteratorBaseAux((std.TlvIteratorBaseAux*)d);
        return d;
    }

    internal static unsafe std.TlvIteratorBaseAux* InitTlvIteratorBaseAux(std.TlvIteratorBaseAux* d)
    {
        ResetIterator((std._Iterator_base_aux*)d);
        return d;
    }

    /// <summary>
    /// Copy-constructs [_First, _Last) into raw storage at _Ptr through the allocator at offset 8
    /// and returns where copying ended.
    /// </summary>
    internal static unsafe tag_TLV* CopyTlvRange(std.TlvVector* d, tag_TLV* _First, tag_TLV* _Last, tag_TLV* _Ptr)
    {
        return UninitializedCopy(_First, _Last, _Ptr, (std.TlvAllocator*)((byte*)d + 8));
    }

    internal static unsafe std.StorageAccessor* InitStorageAccessor(std.StorageAccessor* d, std.TlvAllocator* other)
    {
        return d;
    }

    /// <summary>
    /// The tag overload below just unwraps the pointer, so this returns *_It.
    /// </summary>
    internal static unsafe tag_TLV* UncheckedTlvPointer(tag_TLV** _It)
    {
        std._Unchanged_checked_iterator_base_type_tag tag = new std._Unchanged_checked_iterator_base_type_tag();
        return UncheckedTlvPointer(_It, tag);
    }

    internal static unsafe std.random_access_iterator_tag* TlvIteratorCategory(std.random_access_iterator_tag* d, tag_TLV** __unnamed002, tag_TLV** __unnamed003)
    {
        return d;
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag TlvPointerCategory(tag_TLV** __unnamed001, tag_TLV** __unnamed002)
    {
        return new std._Nonscalar_ptr_iterator_tag();
    }

    /// <summary>
    /// Walks the range in 8-byte steps and calls DestroyTlv on each record; DestroyTlvObject is
    /// empty, so no per-record cleanup runs.
    /// </summary>
    internal static unsafe void DestroyTlvElements(tag_TLV* _First, tag_TLV* _Last, std.TlvAllocator* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        for (; _First != _Last; _First = (tag_TLV*)((byte*)_First + 8))
        {
            DestroyTlv(_Al, _First);
        }
    }

    internal static unsafe std._Undefined_move_tag TlvMoveCategory(tag_TLV** __unnamed001)
    {
        return new std._Undefined_move_tag();
    }

    internal static unsafe void ConstructTlv(std.TlvAllocator* d, tag_TLV* _Ptr, tag_TLV* _Val)
    {
        fgg(_Ptr, _Val);
    }

    internal static unsafe void DestroyTlv(std.TlvAllocator* d, tag_TLV* _Ptr)
    {
        DestroyTlvObject(_Ptr);
    }

    internal static unsafe tag_TLV* UncheckedTlvPointer(tag_TLV** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        return *_It;
    }

    internal static unsafe tag_TLV* UninitializedMoveTlv(tag_TLV* _First, tag_TLV* _Last, tag_TLV* _Dest, std.TlvAllocator* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        return fgi(_First, _Last, _Dest, _Al);
    }

    internal static unsafe void DestroyTlvObject(tag_TLV* _Ptr)
    {
    }

    /// <summary>
    /// These constructors and destructors do no work: each returns or ignores d.
    /// </summary>
    internal static unsafe AlgorithmTool.CDES* CreateDes(AlgorithmTool.CDES* d)
    {
        return d;
    }

    internal static unsafe void DestroyDes(AlgorithmTool.CDES* d)
    {
    }

    internal static unsafe AlgorithmTool.BWAlgorithm* CreateAlgorithm(AlgorithmTool.BWAlgorithm* d)
    {
        return d;
    }

    internal static unsafe void DestroyAlgorithm(AlgorithmTool.BWAlgorithm* d)
    {
    }

    internal static unsafe BWStringConvert* CreateStringConvert(BWStringConvert* d)
    {
        return d;
    }

    internal static unsafe void DestroyStringConvert(BWStringConvert* d)
    {
    }

    /// <summary>
    /// Converts count wide characters to the ANSI code page (code page 0) in two passes. The first
    /// call, with a null buffer, asks for the byte length. A buffer of len + 1 bytes then receives
    /// the text and a terminator, is assigned to strOut and is freed. The length from the first
    /// pass is returned even when malloc fails, and in that case strOut is left unchanged.
    /// </summary>
    internal static unsafe int WideToMultiByte(ushort* buffer, int count, std.basic_string* strOut)
    {
        sbyte* pBuffer = null;
        int len = 0;
        len = WideCharToMultiByte(0u, 0u, (char*)buffer, count, null, 0, null, null);
        pBuffer = (sbyte*)malloc((uint)(len + 1));
        if (pBuffer != null)
        {
            WideCharToMultiByte(0u, 0u, (char*)buffer, count, pBuffer, len + 1, null, null);
            pBuffer[len] = 0;
            StringAssign(strOut, pBuffer);
            free(pBuffer);
        }
        return len;
    }

    /// <summary>
    /// Parses an unsigned 64-bit integer: leading whitespace, an optional sign, an optional 0x or
    /// 0X prefix, then digits of the chosen base. Too many digits set the result to ulong.MaxValue,
    /// and a minus sign negates the magnitude in two's complement. Trace for "  -0x1A": the sign is
    /// taken, the prefix selects base 16, digits 1 and A give 26, and the result is 2^64 - 26.
    /// </summary>
    internal static unsafe ulong ParseUInt64(sbyte* nptr, sbyte** endptr, int @base)
    {
        sbyte* s = nptr;
        sbyte c;
        // After this loop c holds the first non-space character and s points one past it. That
        // one-ahead position is kept throughout, which is why endptr later gets s - 1.
        do
        {
            c = *s;
            s++;
        } while (isspace((byte)c) != 0);
        bool neg;
        if (c == '-')
        {
            neg = true;
            c = *s;
            s++;
        }
        else
        {
            neg = false;
            if (c == '+')
            {
                c = *s;
                s++;
            }
        }
        // The prefix is consumed only when a hex digit follows the x, so "0xg" parses as the
        // single digit 0 with endptr left on the x.
        if ((@base == 0 || @base == 16) && c == '0' && (*s == 'x' || *s == 'X') && ((s[1] >= '0' && s[1] <= '9') || (s[1] >= 'A' && s[1] <= 'F') || (s[1] >= 'a' && s[1] <= 'f')))
        {
            c = s[1];
            s += 2;
            @base = 16;
        }
        // With no base given, a leading 0 selects octal and anything else decimal; hex was already
        // chosen above if a valid prefix was seen.
        if (@base == 0)
        {
            @base = c == '0' ? 8 : 10;
        }
        int any = 0;
        ulong acc = 0;
        // Bases outside 2 to 36 read no digits, so the result is 0 and endptr gets nptr.
        if (@base >= 2 && @base <= 36)
        {
            // cutoff and cutlim mark the largest value that can take one more digit. For base 10,
            // cutoff is 1844674407370955161 and cutlim is 5, so an acc equal to cutoff may only
            // take a digit of 5 or less.
            ulong cutoff = ulong.MaxValue / (ulong)@base;
            int cutlim = (int)(ulong.MaxValue % (ulong)@base);
            for (; ; c = *s, s++)
            {
                // Letters map to 10 and up in either case, and a digit not below the base ends the
                // number: 'a' in base 10 gives 10 and stops.
                if (c >= '0' && c <= '9')
                {
                    c = (sbyte)(c - '0');
                }
                else if (c >= 'A' && c <= 'Z')
                {
                    c = (sbyte)(c - 'A' + 10);
                }
                else if (c >= 'a' && c <= 'z')
                {
                    c = (sbyte)(c - 'a' + 10);
                }
                else
                {
                    break;
                }
                if (c >= @base)
                {
                    break;
                }
                // Once overflow is seen, any stays -1, but the remaining digits are still consumed
                // so endptr lands after the whole digit run.
                if (any < 0 || acc > cutoff || (acc == cutoff && c > cutlim))
                {
                    any = -1;
                }
                else
                {
                    any = 1;
                    acc *= (ulong)@base;
                    acc += (ulong)c;
                }
            }
            if (any < 0)
            {
                acc = ulong.MaxValue;
            }
            else if (any != 0)
            {
                if (neg)
                {
                    // Negation goes through long, so "-1" yields ulong.MaxValue; an overflowed
                    // value skips this branch and is not negated.
                    acc = (ulong)(-(long)acc);
                }
            }
        }
        // endptr receives the address just past the last digit, or nptr when no digit was read.
        if (endptr != null)
        {
            *endptr = any != 0 ? s - 1 : nptr;
        }
        return acc;
    }

    /// <summary>
    /// Dump, validity check and serialization have empty bodies, so these calls do nothing to the
    /// CObject.
    /// </summary>
    internal static unsafe void DumpObject(CObject* d, CDumpContext* dc)
    {
    }

    internal static unsafe void AssertObjectValid(CObject* d)
    {
    }

    internal static unsafe void SerializeObject(CObject* d, CArchive* ar)
    {
    }

    internal static unsafe void* AllocateObject(uint nSize)
    {
        return @new(nSize);
    }

    internal static unsafe void FreeObject(void* p)
    {
        delete(p);
    }

    internal static unsafe void DestroyObject(CObject* d)
    {
    }

    internal static unsafe CObject* CreateObject(CObject* d)
    {
        return d;
    }

    /// <summary>
    /// Stores the pointer CStringGetString returns for s in the first field; nothing else is set.
    /// </summary>
    internal static unsafe CMarkup.FilePathString* CreateFilePathString(CMarkup.FilePathString* d, CString* s)
    {
        *(sbyte**)d = CStringGetString((ATL.CSimpleStringT*)s);
        return d;
    }

    /// <summary>
    /// Zeroes the parent, current and child positions; through SetMarkupPosition this also sets the
    /// flag at offset 28 to 0.
    /// </summary>
    internal static unsafe void ResetMarkupPosition(CMarkup* d)
    {
        SetMarkupPosition(d, 0, 0, 0);
    }

    /// <summary>
    /// The int at offset 8 packs two lengths: the start tag length in the low 22 bits and the end
    /// tag length in the upper 10 bits.
    /// </summary>
    internal static unsafe int GetStartTagLength(CMarkup.ElemPos* d)
    {
        return *(int*)((byte*)d + 8) & 0x3FFFFF;
    }

    /// <summary>
    /// Only the low 22 bits change, with n truncated to them, so the end tag length in the upper
    /// bits survives.
    /// </summary>
    internal static unsafe void SetStartTagLength(CMarkup.ElemPos* d, int n)
    {
        int* bits = (int*)((byte*)d + 8);
        *bits = *bits & ~0x3FFFFF | n & 0x3FFFFF;
    }

    /// <summary>
    /// Adds n within the 22-bit field and wraps: 0x3FFFFF plus 1 becomes 0. A negative n shrinks
    /// the length and wraps the same way below 0.
    /// </summary>
    internal static unsafe void AdjustStartTagLength(CMarkup.ElemPos* d, int n)
    {
        int* bits = (int*)((byte*)d + 8);
        *bits = *bits & ~0x3FFFFF | ((*bits & 0x3FFFFF) + n) & 0x3FFFFF;
    }

    /// <summary>
    /// An unsigned shift by 22, then a mask to 10 bits, gives 0 to 1023 with no sign spill from the
    /// top bit.
    /// </summary>
    internal static unsafe int GetEndTagLength(CMarkup.ElemPos* d)
    {
        return (int)((uint)*(int*)((byte*)d + 8) >> 22) & 1023;
    }

    /// <summary>
    /// Keeps the low 22 bits and replaces the top 10 with n masked to 0..1023; for example, n 1030
    /// is stored as 6.
    /// </summary>
    internal static unsafe void SetEndTagLength(CMarkup.ElemPos* d, int n)
    {
        int* bits = (int*)((byte*)d + 8);
        *bits = *bits & 0x3FFFFF | (n & 1023) << 22;
    }

    /// <summary>
    /// An element is empty when its start tag covers the whole length at offset 4, leaving no
    /// content and no end tag.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEmptyElement(CMarkup.ElemPos* d)
    {
        return GetStartTagLength(d) == *(int*)((byte*)d + 4);
    }

    /// <summary>
    /// The int at offset 0 is the element's start offset, and content begins right after the start
    /// tag. With start 100, length 30, start tag 5 and end tag 6, content starts at 105, content
    /// length is 19 and the element ends at 130.
    /// </summary>
    internal static unsafe int ContentStart(CMarkup.ElemPos* d)
    {
        return *(int*)d + GetStartTagLength(d);
    }

    internal static unsafe int ContentLength(CMarkup.ElemPos* d)
    {
        return *(int*)((byte*)d + 4) - GetStartTagLength(d) - GetEndTagLength(d);
    }

    internal static unsafe int ElementEnd(CMarkup.ElemPos* d)
    {
        return *(int*)d + *(int*)((byte*)d + 4);
    }

    /// <summary>
    /// The level is the low 16 bits of the int at offset 12.
    /// </summary>
    internal static unsafe int GetLevel(CMarkup.ElemPos* d)
    {
        return *(int*)((byte*)d + 12) & 65535;
    }

    /// <summary>
    /// Clears the low 16 bits and ORs nLev in unmasked, so nLev has to stay within 0..65535 to
    /// leave the upper bits intact.
    /// </summary>
    internal static unsafe void SetLevel(CMarkup.ElemPos* d, int nLev)
    {
        int* flags = (int*)((byte*)d + 12);
        *flags = *flags & ~0xFFFF | nLev;
    }

    /// <summary>
    /// Zeroes all 32 bytes, so start, length, both tag lengths and level all read 0.
    /// </summary>
    internal static unsafe void ClearElemPos(CMarkup.ElemPos* d)
    {
        memset(d, 0, 32u);
    }

    /// <summary>
    /// Initialises the CString at offset 16 through fpv before the node position is used.
    /// </summary>
    internal static unsafe CMarkup.NodePos* CreateNodePos(CMarkup.NodePos* d)
    {
        fpv((CString*)((byte*)d + 16));
        return d;
    }

    /// <summary>
    /// End is set to -1 with start 0, so a cleared token has TokenLength -1 - 0 + 1 = 0.
    /// </summary>
    internal static unsafe void ClearTokenPos(CMarkup.TokenPos* d)
    {
        *(int*)d = 0;
        *(int*)((byte*)d + 4) = -1;
        *(int*)((byte*)d + 8) = 0;
    }

    /// <summary>
    /// End is inclusive: start 4 and end 7 give 4 characters.
    /// </summary>
    internal static unsafe int TokenLength(CMarkup.TokenPos* d)
    {
        return *(int*)((byte*)d + 4) - *(int*)d + 1;
    }

    /// <summary>
    /// Records nSize at offset 4 and allocates a zeroed table of nSize 4-byte SavedPos pointers at
    /// offset 0. The byte count is clamped to uint.MaxValue when nSize exceeds 1073741823, where
    /// nSize * 4 no longer fits in 32 bits; nSize 53 gives 212 bytes.
    /// </summary>
    internal static unsafe CMarkup.SavedPosMap* CreateSavedPosMap(CMarkup.SavedPosMap* d, int nSize)
    {
        *(int*)((byte*)d + 4) = nSize;
        uint bytes = (uint)nSize <= 1073741823u ? (uint)(nSize * 4) : uint.MaxValue;
        CMarkup.SavedPos** table = (CMarkup.SavedPos**)AllocateBuffer(bytes);
        *(CMarkup.SavedPos***)d = table;
        memset(table, 0, (uint)(nSize * 4));
        return d;
    }

    /// <summary>
    /// Cleanup runs cmp and then cmq on the array, in that order.
    /// </summary>
    internal static unsafe void DestroyPosArray(CMarkup.PosArray* d)
    {
        cmp(d);
        cmq(d);
    }

    internal static unsafe int GetPosArraySize(CMarkup.PosArray* d)
    {
        return *(int*)((byte*)d + 4);
    }

    /// <summary>
    /// An empty stack has no buffer, capacity 0 at offset 4 and top index -1 at offset 8, so the
    /// first PushNodeStack reaches the growth call.
    /// </summary>
    internal static unsafe CMarkup.NodeStack* CreateNodeStack(CMarkup.NodeStack* d)
    {
        *(int*)((byte*)d + 8) = -1;
        *(int*)((byte*)d + 4) = 0;
        *(CMarkup.NodePos**)d = null;
        return d;
    }

    /// <summary>
    /// When a 20-byte NodePos buffer exists, it is released through cmv with flag 3; the other
    /// fields are left as they are.
    /// </summary>
    internal static unsafe void DestroyNodeStack(CMarkup.NodeStack* d)
    {
        if (*(CMarkup.NodePos**)d != null)
        {
            CMarkup.NodePos* pNDel = *(CMarkup.NodePos**)d;
            if (pNDel != null)
            {
                cmv(pNDel, 3u);
            }
        }
    }

    /// <summary>
    /// Indexes the buffer by the top index in 20-byte steps. On an empty stack the index is -1, so
    /// a push must come before the top is read.
    /// </summary>
    internal static unsafe CMarkup.NodePos* NodeStackTop(CMarkup.NodeStack* d)
    {
        return (CMarkup.NodePos*)((byte*)*(CMarkup.NodePos**)d + *(int*)((byte*)d + 8) * 20);
    }

    /// <summary>
    /// Returns entry n with no bounds check; n must be below the capacity at offset 4.
    /// </summary>
    internal static unsafe CMarkup.NodePos* NodeStackAt(CMarkup.NodeStack* d, int n)
    {
        return (CMarkup.NodePos*)((byte*)*(CMarkup.NodePos**)d + n * 20);
    }

    /// <summary>
    /// Pre-increments the top index, and when it reaches capacity passes capacity * 2 + 6 to fje:
    /// capacity 0 becomes 6, then 18, then 42. The new top entry is not cleared here.
    /// </summary>
    internal static unsafe void PushNodeStack(CMarkup.NodeStack* d)
    {
        *(int*)((byte*)d + 8) = *(int*)((byte*)d + 8) + 1;
        if (*(int*)((byte*)d + 8) == *(int*)((byte*)d + 4))
        {
            fje(d, *(int*)((byte*)d + 4) * 2 + 6);
        }
    }

    /// <summary>
    /// Only decrements the top index; the entry stays in the buffer, and popping an empty stack
    /// drives the index below -1.
    /// </summary>
    internal static unsafe void PopNodeStack(CMarkup.NodeStack* d)
    {
        *(int*)((byte*)d + 8) = *(int*)((byte*)d + 8) - 1;
    }

    /// <summary>
    /// Copies entries up to the current capacity into pNNew with CopyNodePosition, frees the old
    /// buffer through cmv with flag 3, then installs pNNew. pNNew must hold at least that many
    /// entries, and the capacity at offset 4 is not changed here.
    /// </summary>
    internal static unsafe void ReplaceNodeStackBuffer(CMarkup.NodeStack* d, CMarkup.NodePos* pNNew)
    {
        for (int i = 0; i < *(int*)((byte*)d + 4); i++)
        {
            CopyNodePosition((CMarkup.NodePos*)((byte*)pNNew + i * 20), (CMarkup.NodePos*)((byte*)*(CMarkup.NodePos**)d + i * 20));
        }
        if (*(CMarkup.NodePos**)d != null)
        {
            CMarkup.NodePos* pNDel = *(CMarkup.NodePos**)d;
            if (pNDel != null)
            {
                cmv(pNDel, 3u);
            }
        }
        *(CMarkup.NodePos**)d = pNNew;
    }

    /// <summary>
    /// Stores the parent, current and child positions at offsets 8, 12 and 16 and zeroes the ints
    /// at 32 and 36. The int at 28 becomes 1 only when iPos is nonzero, so a zero current position
    /// always leaves it 0.
    /// </summary>
    internal static unsafe void SetMarkupPosition(CMarkup* d, int iPosParent, int iPos, int iPosChild)
    {
        *(int*)((byte*)d + 8) = iPosParent;
        *(int*)((byte*)d + 12) = iPos;
        *(int*)((byte*)d + 16) = iPosChild;
        *(int*)((byte*)d + 32) = 0;
        *(int*)((byte*)d + 36) = 0;
        *(int*)((byte*)d + 28) = iPos != 0 ? 1 : 0;
    }
}
