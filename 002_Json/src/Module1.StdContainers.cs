internal partial class Module1
{
	/// <summary>
	/// Hands the fill of _Count copies of *_Val to UninitializedFillN, using the allocator 8 bytes
	/// into the vector, and returns the address just past the last new element. Elements are 36
	/// bytes apart, so filling 2 from p returns p + 72.
	/// </summary>
	internal static unsafe global::Json.PathArgument* FillPathArguments(global::std.PathArgumentVector* self, global::Json.PathArgument* _Ptr, uint _Count, global::Json.PathArgument* _Val)
	{
		UninitializedFillN(_Ptr, (uint)_Count, _Val, (global::std.PathArgumentAllocator*)((sbyte*)self + 8));
		return (global::Json.PathArgument*)((sbyte*)_Ptr + _Count * 36);
	}

	/// <summary>
	/// Returns the allocator pointer unchanged and reads no other state.
	/// </summary>
	internal static unsafe global::std.PathArgumentAllocator* GetAllocatorBase(global::std.PathArgumentAllocator* self)
	{
		return self;
	}

	/// <summary>
	/// The other allocator is ignored and self is returned, so this assignment leaves self as it
	/// was.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static unsafe global::std.PathArgumentAllocator* AssignAllocatorBase(global::std.PathArgumentAllocator* self, global::std.PathArgumentAllocator* other)
	{
		return self;
	}

	/// <summary>
	/// Node layout used throughout: left link at offset 0, parent at 4, right at 8, stored value at
	/// 16, a color byte at 48 and a nil byte at 49. This returns the address of the color byte.
	/// </summary>
	internal static unsafe sbyte* GetColorFlag(global::std.TreeNodeScope._Node* _Pnode)
	{
		return (sbyte*)_Pnode + 48;
	}

	/// <summary>
	/// Every walk in this code stops at a node whose nil byte is nonzero. InitializeHeader sets
	/// this byte to 1 on the header, so reaching the header ends a search or loop.
	/// </summary>
	internal static unsafe sbyte* GetNilFlag(global::std.TreeNodeScope._Node* _Pnode)
	{
		return (sbyte*)_Pnode + 49;
	}

	/// <summary>
	/// The key sits at the very start of the stored value, so for a node at p this returns p + 16
	/// as a key pointer.
	/// </summary>
	internal static unsafe global::Json.Value.CZString* GetNodeKey(global::std.TreeNodeScope._Node* _Pnode)
	{
		return AsKeyPair(GetNodeValue(_Pnode));
	}

	/// <summary>
	/// The left link is at offset 0, so the node's own address is the slot.
	/// </summary>
	internal static unsafe global::std.TreeNodeScope._Node** GetLeftLink(global::std.TreeNodeScope._Node* _Pnode)
	{
		return (global::std.TreeNodeScope._Node**)_Pnode;
	}

	/// <summary>
	/// GetRootSlot reads this slot on the header node to find the root.
	/// </summary>
	internal static unsafe global::std.TreeNodeScope._Node** GetParentLink(global::std.TreeNodeScope._Node* _Pnode)
	{
		return (global::std.TreeNodeScope._Node**)((sbyte*)_Pnode + 4);
	}

	/// <summary>
	/// GetHeaderRightSlot reads this slot on the header node to find the rightmost node.
	/// </summary>
	internal static unsafe global::std.TreeNodeScope._Node** GetRightLink(global::std.TreeNodeScope._Node* _Pnode)
	{
		return (global::std.TreeNodeScope._Node**)((sbyte*)_Pnode + 8);
	}

	/// <summary>
	/// The value begins 16 bytes in, past the three links.
	/// </summary>
	internal static unsafe global::std.NodeValue* GetNodeValue(global::std.TreeNodeScope._Node* _Pnode)
	{
		return (global::std.NodeValue*)((sbyte*)_Pnode + 16);
	}

	/// <summary>
	/// Map layout used below: comparer at +8, node storage at +12, allocator at +20, header node
	/// pointer at +24 and element count at +28. The two-argument GetNodeAllocator ignores the map's
	/// allocator and returns result, so result comes back unchanged.
	/// </summary>
	internal static unsafe global::std.OrderedMapAllocator* AdoptNodeAllocator(global::std.OrderedMap* self, global::std.OrderedMapAllocator* result)
	{
		GetNodeAllocator(result, (global::std.OrderedMapAllocator*)((sbyte*)self + 20));
		return result;
	}

	/// <summary>
	/// The map's comparer is neither read nor copied; result is returned exactly as passed.
	/// </summary>
	internal static unsafe global::std.KeyComparer* PassThroughComparer(global::std.OrderedMap* self, global::std.KeyComparer* result)
	{
		return result;
	}

	/// <summary>
	/// Forwards the map, the result slot and the key to erl, then returns the same result pointer
	/// so calls can be chained.
	/// </summary>
	internal static unsafe global::std.InsertResult* InsertWithKey(global::std.OrderedMap* self, global::std.InsertResult* result, global::Json.Value.CZString* _Keyval)
	{
		erl(self, result, _Keyval);
		return result;
	}

	/// <summary>
	/// Rebuilds self's tree from _Right. The root returned by epd goes into the header's parent
	/// slot, and the count from emt goes to +28. The leftmost and rightmost slots must then be
	/// recomputed, because they have to point at nodes of the new copy rather than at _Right's
	/// nodes.
	/// </summary>
	internal static unsafe void CopyTreeFrom(global::std.OrderedMap* self, global::std.OrderedMap* _Right)
	{
		*(global::std.TreeNodeScope._Node**)GetRootSlot(self) = epd(self, *(global::std.TreeNodeScope._Node**)GetRootSlot(_Right), *(global::std.TreeNodeScope._Node**)((sbyte*)self + 24));
		*(int*)((sbyte*)self + 28) = (int)emt(_Right);
		// A root with the nil byte set means the copy is empty. In that case leftmost and
		// rightmost fall back to the header, matching the empty state that InitializeHeader
		// builds. Otherwise they become the min and max nodes of the new tree.
		if (*GetNilFlag(*(global::std.TreeNodeScope._Node**)GetRootSlot(self)) != 0)
		{
			*(global::std.TreeNodeScope._Node**)GetHeaderLeftSlot(self) = *(global::std.TreeNodeScope._Node**)((sbyte*)self + 24);
			*(global::std.TreeNodeScope._Node**)GetHeaderRightSlot(self) = *(global::std.TreeNodeScope._Node**)((sbyte*)self + 24);
		}
		else
		{
			*(global::std.TreeNodeScope._Node**)GetHeaderLeftSlot(self) = FindMinNode(*(global::std.TreeNodeScope._Node**)GetRootSlot(self));
			*(global::std.TreeNodeScope._Node**)GetHeaderRightSlot(self) = FindMaxNode(*(global::std.TreeNodeScope._Node**)GetRootSlot(self));
		}
	}

	/// <summary>
	/// Frees a subtree. Recursion handles each right subtree while the loop walks down the left
	/// links, so recursion depth grows only with right branches. The loop stops at a node with the
	/// nil byte set, so passing the header (an empty tree) frees nothing.
	/// </summary>
	internal static unsafe void DestroyTree(global::std.OrderedMap* self, global::std.TreeNodeScope._Node* _Rootnode)
	{
		while (*GetNilFlag(_Rootnode) == 0)
		{
			// The left link must be read now, because after FreeNode below _Rootnode no longer
			// points at valid memory.
			global::std.TreeNodeScope._Node* _Pnode = *GetLeftLink(_Rootnode);
			DestroyTree(self, *GetRightLink(_Rootnode));
			// DestroyNode tears down only the stored value, through FreeNodeStorage with flags 0.
			// FreeNode then deletes the node memory, and it ignores the count of 1. This order
			// matters: the value must be destroyed before its memory is released.
			DestroyNode((global::std.NodeStorage*)((sbyte*)self + 12), _Rootnode);
			FreeNode((global::std.NodeStorage*)((sbyte*)self + 12), _Rootnode, (uint)1);
			_Rootnode = _Pnode;
		}
	}

	/// <summary>
	/// Builds an empty map. The header node returned by erm gets its nil byte set to 1, and its
	/// root, leftmost and rightmost slots all point back to the header itself. The count is set to
	/// 0. After this, every walk treats the header as the stop marker, and BeginListIterator yields
	/// the same position as EndListIterator.
	/// </summary>
	internal static unsafe void InitializeHeader(global::std.OrderedMap* self)
	{
		*(global::std.TreeNodeScope._Node**)((sbyte*)self + 24) = erm(self);
		*GetNilFlag(*(global::std.TreeNodeScope._Node**)((sbyte*)self + 24)) = 1;
		*(global::std.TreeNodeScope._Node**)GetRootSlot(self) = *(global::std.TreeNodeScope._Node**)((sbyte*)self + 24);
		*(global::std.TreeNodeScope._Node**)GetHeaderLeftSlot(self) = *(global::std.TreeNodeScope._Node**)((sbyte*)self + 24);
		*(global::std.TreeNodeScope._Node**)GetHeaderRightSlot(self) = *(global::std.TreeNodeScope._Node**)((sbyte*)self + 24);
		*(int*)((sbyte*)self + 28) = 0;
	}

	/// <summary>
	/// Lower-bound search: returns the first node whose key is not less than _Keyval, or the header
	/// when every key is less. It never tests for equality, so a caller must compare the returned
	/// key itself. Example: with keys ordering as 10, 20, 30, searching 15 gives 20 and searching
	/// 35 gives the header.
	/// </summary>
	internal static unsafe global::std.TreeNodeScope._Node* FindKeyNode(global::std.OrderedMap* self, global::Json.Value.CZString* _Keyval)
	{
		global::std.TreeNodeScope._Node* _Pnode = *(global::std.TreeNodeScope._Node**)GetRootSlot(self);
		// Starting the candidate at the header yields the end position when no node qualifies,
		// including the empty tree where the root is the header.
		global::std.TreeNodeScope._Node* candidate = *(global::std.TreeNodeScope._Node**)((sbyte*)self + 24);
		while (*GetNilFlag(_Pnode) == 0)
		{
			// The node's key is below the search key, so neither this node nor its left subtree
			// can hold the answer; only the right subtree is searched.
			if (KeyLess((global::std.KeyComparer*)((sbyte*)self + 8), GetNodeKey(_Pnode), _Keyval))
			{
				_Pnode = *GetRightLink(_Pnode);
				continue;
			}
			else
			{
				// This node qualifies. It is remembered, and the search continues left in case a
				// smaller key also qualifies.
				candidate = _Pnode;
				_Pnode = *GetLeftLink(_Pnode);
			}
		}

		return candidate;
	}

	/// <summary>
	/// The header's left slot holds the leftmost (smallest) node, or the header itself when the map
	/// is empty.
	/// </summary>
	internal static unsafe global::std.TreeNodeScope._Node** GetHeaderLeftSlot(global::std.OrderedMap* self)
	{
		return GetLeftLink(*(global::std.TreeNodeScope._Node**)((sbyte*)self + 24));
	}

	/// <summary>
	/// Left rotation around _Wherenode. Its right child (pivot) takes its place, _Wherenode becomes
	/// pivot's left child, and pivot's former left subtree becomes _Wherenode's right subtree. The
	/// in-order sequence of keys is unchanged. Requires a non-nil right child.
	/// </summary>
	internal static unsafe void RotateLeft(global::std.OrderedMap* self, global::std.TreeNodeScope._Node* _Wherenode)
	{
		global::std.TreeNodeScope._Node* pivot = *GetRightLink(_Wherenode);
		*GetRightLink(_Wherenode) = *GetLeftLink(pivot);
		// The nil check avoids writing a parent link into the header when pivot has no left child.
		if (*GetNilFlag(*GetLeftLink(pivot)) == 0)
		{
			*GetParentLink(*GetLeftLink(pivot)) = _Wherenode;
		}

		*GetParentLink(pivot) = *GetParentLink(_Wherenode);
		// The root test comes first because the root is reached through the header's parent slot,
		// not through a parent's left or right link. The header's own left and right slots hold
		// min and max, so they must not be overwritten here.
		if (_Wherenode == *(global::std.TreeNodeScope._Node**)GetRootSlot(self))
		{
			*(global::std.TreeNodeScope._Node**)GetRootSlot(self) = pivot;
		}
		else if (_Wherenode == *GetLeftLink(*GetParentLink(_Wherenode)))
		{
			*GetLeftLink(*GetParentLink(_Wherenode)) = pivot;
		}
		else
		{
			*GetRightLink(*GetParentLink(_Wherenode)) = pivot;
		}

		*GetLeftLink(pivot) = _Wherenode;
		*GetParentLink(_Wherenode) = pivot;
	}

	/// <summary>
	/// Follows right links until the next one has its nil byte set, returning the largest node of
	/// the subtree. _Pnode itself must be a real node.
	/// </summary>
	internal static unsafe global::std.TreeNodeScope._Node* FindMaxNode(global::std.TreeNodeScope._Node* _Pnode)
	{
		while (*GetNilFlag(*GetRightLink(_Pnode)) == 0)
		{
			_Pnode = *GetRightLink(_Pnode);
		}

		return _Pnode;
	}

	/// <summary>
	/// Mirror of FindMaxNode: follows left links to the smallest node of the subtree.
	/// </summary>
	internal static unsafe global::std.TreeNodeScope._Node* FindMinNode(global::std.TreeNodeScope._Node* _Pnode)
	{
		while (*GetNilFlag(*GetLeftLink(_Pnode)) == 0)
		{
			_Pnode = *GetLeftLink(_Pnode);
		}

		return _Pnode;
	}

	/// <summary>
	/// Holds the rightmost (largest) node, or the header itself when the map is empty.
	/// </summary>
	internal static unsafe global::std.TreeNodeScope._Node** GetHeaderRightSlot(global::std.OrderedMap* self)
	{
		return GetRightLink(*(global::std.TreeNodeScope._Node**)((sbyte*)self + 24));
	}

	/// <summary>
	/// The root is stored in the header's parent slot; for an empty map it is the header itself.
	/// </summary>
	internal static unsafe global::std.TreeNodeScope._Node** GetRootSlot(global::std.OrderedMap* self)
	{
		return GetParentLink(*(global::std.TreeNodeScope._Node**)((sbyte*)self + 24));
	}

	/// <summary>
	/// Mirror of RotateLeft. The left child becomes the subtree root, _Wherenode becomes its right
	/// child, and the child's former right subtree moves to _Wherenode's left. Requires a non-nil
	/// left child.
	/// </summary>
	internal static unsafe void RotateRight(global::std.OrderedMap* self, global::std.TreeNodeScope._Node* _Wherenode)
	{
		global::std.TreeNodeScope._Node* pivot = *GetLeftLink(_Wherenode);
		*GetLeftLink(_Wherenode) = *GetRightLink(pivot);
		if (*GetNilFlag(*GetRightLink(pivot)) == 0)
		{
			*GetParentLink(*GetRightLink(pivot)) = _Wherenode;
		}

		*GetParentLink(pivot) = *GetParentLink(_Wherenode);
		// As in RotateLeft, the root case is handled through the header's parent slot before the
		// parent's link is examined.
		if (_Wherenode == *(global::std.TreeNodeScope._Node**)GetRootSlot(self))
		{
			*(global::std.TreeNodeScope._Node**)GetRootSlot(self) = pivot;
		}
		else if (_Wherenode == *GetRightLink(*GetParentLink(_Wherenode)))
		{
			*GetRightLink(*GetParentLink(_Wherenode)) = pivot;
		}
		else
		{
			*GetLeftLink(*GetParentLink(_Wherenode)) = pivot;
		}

		*GetRightLink(pivot) = _Wherenode;
		*GetParentLink(_Wherenode) = pivot;
	}

	/// <summary>
	/// Relies on the key being the first member of the stored value, so no offset is added.
	/// </summary>
	internal static unsafe global::Json.Value.CZString* AsKeyPair(global::std.NodeValue* _Val)
	{
		return (global::Json.Value.CZString*)_Val;
	}

	/// <summary>
	/// Returns self unchanged.
	/// </summary>
	internal static unsafe global::std.OrderedMapAllocator* GetNodeAllocator(global::std.OrderedMapAllocator* self)
	{
		return self;
	}

	/// <summary>
	/// The other allocator is ignored; self is returned as is.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static unsafe global::std.OrderedMapAllocator* GetNodeAllocator(global::std.OrderedMapAllocator* self, global::std.OrderedMapAllocator* other)
	{
		return self;
	}

	/// <summary>
	/// The comparer's own state is never read. All ordering comes from CZStringLess, which
	/// FindKeyNode and the tree layout depend on.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool KeyLess(global::std.KeyComparer* self, global::Json.Value.CZString* _Left, global::Json.Value.CZString* _Right)
	{
		return CZStringLess(_Left, _Right);
	}

	/// <summary>
	/// Only the node memory is deleted; self and count are unused. Call this only after DestroyNode
	/// has torn down the stored value.
	/// </summary>
	internal static unsafe void FreeNode(global::std.NodeStorage* self, global::std.TreeNodeScope._Node* _Ptr, uint count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Destroys the stored value but keeps the node memory, because DestroyNodeStorage passes flags
	/// 0.
	/// </summary>
	internal static unsafe void DestroyNode(global::std.NodeStorage* self, global::std.TreeNodeScope._Node* _Ptr)
	{
		DestroyNodeStorage(_Ptr);
	}

	/// <summary>
	/// The iterator is initialised through the const_iterator routine, so both iterator types must
	/// share the layout with the node pointer at +4.
	/// </summary>
	internal static unsafe global::std.OrderedMap.iterator* CreateListIterator(global::std.OrderedMap.iterator* self, global::std.TreeNodeScope._Node* _Pnode, global::std.OrderedMap* _Plist)
	{
		InitListIterator((global::std.OrderedMap.const_iterator*)self, _Pnode, _Plist);
		return self;
	}

	/// <summary>
	/// Default state: the base is cleared and the node pointer set to null, so the iterator is
	/// bound to no container and points at no node.
	/// </summary>
	internal static unsafe global::std.OrderedMap.const_iterator* InitListIterator(global::std.OrderedMap.const_iterator* self)
	{
		ClearIteratorState((global::std.IteratorBase*)self);
		*(int*)((sbyte*)self + 4) = 0;
		return self;
	}

	/// <summary>
	/// Steps to the in-order predecessor. From the header it goes to the rightmost node. From a
	/// real node it goes to the largest node of the left subtree, or else up to the first ancestor
	/// reached from its right side. An unbound iterator, or a step back from the header of an empty
	/// map, goes to the invalid-parameter handler.
	/// </summary>
	internal static unsafe void IncrementIterator(global::std.OrderedMap.const_iterator* self)
	{
		if (!IsIteratorValid((global::std._Iterator_base_aux*)self))
		{
			_invalid_parameter_noinfo();
		}

		// At the header, the header's right slot gives the rightmost node. If that is the header
		// again, the map is empty.
		if (*GetNilFlag(*(global::std.TreeNodeScope._Node**)((sbyte*)self + 4)) != 0)
		{
			*(global::std.TreeNodeScope._Node**)((sbyte*)self + 4) = *GetRightLink(*(global::std.TreeNodeScope._Node**)((sbyte*)self + 4));
			if (*GetNilFlag(*(global::std.TreeNodeScope._Node**)((sbyte*)self + 4)) != 0)
			{
				_invalid_parameter_noinfo();
			}
		}
		else if (*GetNilFlag(*GetLeftLink(*(global::std.TreeNodeScope._Node**)((sbyte*)self + 4))) == 0)
		{
			*(global::std.TreeNodeScope._Node**)((sbyte*)self + 4) = FindMaxNode(*GetLeftLink(*(global::std.TreeNodeScope._Node**)((sbyte*)self + 4)));
		}
		else
		{
			// Climb while the current node is its parent's left child. The first parent reached
			// from the right side, or the header, is where the climb stops.
			global::std.TreeNodeScope._Node* _Pnode;
			for (;;)
			{
				_Pnode = *GetParentLink(*(global::std.TreeNodeScope._Node**)((sbyte*)self + 4));
				if (*GetNilFlag(_Pnode) != 0 || *(global::std.TreeNodeScope._Node**)((sbyte*)self + 4) != *GetLeftLink(_Pnode))
				{
					break;
				}

				*(global::std.TreeNodeScope._Node**)((sbyte*)self + 4) = _Pnode;
			}

			if (*GetNilFlag(*(global::std.TreeNodeScope._Node**)((sbyte*)self + 4)) != 0)
			{
				_invalid_parameter_noinfo();
			}
			else
			{
				*(global::std.TreeNodeScope._Node**)((sbyte*)self + 4) = _Pnode;
			}
		}
	}

	/// <summary>
	/// Steps to the in-order successor: the smallest node of the right subtree, or else the first
	/// ancestor reached from its left side. From the rightmost node the climb ends at the header,
	/// which is the end position. Starting at the header goes to the invalid-parameter handler.
	/// </summary>
	internal static unsafe void DecrementIterator(global::std.OrderedMap.const_iterator* self)
	{
		if (!IsIteratorValid((global::std._Iterator_base_aux*)self))
		{
			_invalid_parameter_noinfo();
		}

		if (*GetNilFlag(*(global::std.TreeNodeScope._Node**)((sbyte*)self + 4)) != 0)
		{
			_invalid_parameter_noinfo();
		}
		else if (*GetNilFlag(*GetRightLink(*(global::std.TreeNodeScope._Node**)((sbyte*)self + 4))) == 0)
		{
			*(global::std.TreeNodeScope._Node**)((sbyte*)self + 4) = FindMinNode(*GetRightLink(*(global::std.TreeNodeScope._Node**)((sbyte*)self + 4)));
		}
		else
		{
			// Climb while the current node is its parent's right child; the parent where this
			// stops becomes the new position.
			global::std.TreeNodeScope._Node* _Pnode;
			for (;;)
			{
				_Pnode = *GetParentLink(*(global::std.TreeNodeScope._Node**)((sbyte*)self + 4));
				if (*GetNilFlag(_Pnode) != 0 || *(global::std.TreeNodeScope._Node**)((sbyte*)self + 4) != *GetRightLink(_Pnode))
				{
					break;
				}

				*(global::std.TreeNodeScope._Node**)((sbyte*)self + 4) = _Pnode;
			}

			*(global::std.TreeNodeScope._Node**)((sbyte*)self + 4) = _Pnode;
		}
	}

	/// <summary>
	/// Returns the raw node pointer stored at +4 without any validity check.
	/// </summary>
	internal static unsafe global::std.TreeNodeScope._Node* GetIteratorNode(global::std.OrderedMap.const_iterator* self)
	{
		return *(global::std.TreeNodeScope._Node**)((sbyte*)self + 4);
	}

	/// <summary>
	/// Counts 28-byte strings from the buffer start (+12) to the end of the filled ones (+16), not
	/// to the end of the reserved block (+20). A null buffer gives 0, for example 140 bytes gives 5.
	/// </summary>
	internal static unsafe uint GetSize(global::std.StringVector* self)
	{
		int size;
		if (*(sbyte**)((sbyte*)self + 12) == null)
		{
			size = 0;
		}
		else
		{
			size = (int)(*(sbyte**)((sbyte*)self + 16) - *(sbyte**)((sbyte*)self + 12)) / 28;
		}

		return (uint)size;
	}

	/// <summary>
	/// The first element is read from +12. The vector itself is passed as the owning container so
	/// that MakeStringIterator can range-check against it.
	/// </summary>
	internal static unsafe global::std.StringIterator* BeginIterator(global::std.StringVector* self, global::std.StringIterator* result)
	{
		MakeStringIterator(result, *(global::std.basic_string**)((sbyte*)self + 12), (global::std._Container_base_aux*)self);
		return result;
	}

	internal static unsafe global::std.StringConstIterator* BeginIterator(global::std.StringVector* self, global::std.StringConstIterator* result)
	{
		MakeStringConstIterator(result, *(global::std.basic_string**)((sbyte*)self + 12), (global::std._Container_base_aux*)self);
		return result;
	}

	/// <summary>
	/// The end is the end of the filled strings at +16, not the end of the reserved block at +20.
	/// </summary>
	internal static unsafe global::std.StringIterator* EndIterator(global::std.StringVector* self, global::std.StringIterator* result)
	{
		MakeStringIterator(result, *(global::std.basic_string**)((sbyte*)self + 16), (global::std._Container_base_aux*)self);
		return result;
	}

	internal static unsafe global::std.StringConstIterator* EndIterator(global::std.StringVector* self, global::std.StringConstIterator* result)
	{
		MakeStringConstIterator(result, *(global::std.basic_string**)((sbyte*)self + 16), (global::std._Container_base_aux*)self);
		return result;
	}

	/// <summary>
	/// Returns the allocator's maximum element count, not the currently reserved size;
	/// ReserveStrings checks requests against this limit.
	/// </summary>
	internal static unsafe uint GetCapacity(global::std.StringVector* self)
	{
		return GetMaxSize((global::std.StringAllocator*)((sbyte*)self + 8));
	}

	/// <summary>
	/// Resets all three pointers to null first, so the vector is empty whatever it held; no memory
	/// is freed here. A zero capacity returns false with the pointers left null. A nonzero request
	/// within GetCapacity allocates _Capacity strings and sets first and last to the buffer start,
	/// with the reserved end 28 bytes per string further on: 3 strings from p give p + 84. Any
	/// nonzero request returns true, including one above GetCapacity, which calls eqi and leaves
	/// the pointers null.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ReserveStrings(global::std.StringVector* self, uint _Capacity)
	{
		*(global::std.basic_string**)((sbyte*)self + 12) = null;
		*(global::std.basic_string**)((sbyte*)self + 16) = null;
		*(global::std.basic_string**)((sbyte*)self + 20) = null;
		bool reserved;
		if (_Capacity == 0)
		{
			reserved = false;
		}
		else
		{
			if (GetCapacity(self) < _Capacity)
			{
				eqi();
			}
			else
			{
				*(global::std.basic_string**)((sbyte*)self + 12) = AllocateStringBuffer((global::std.StringAllocator*)((sbyte*)self + 8), _Capacity);
				*(global::std.basic_string**)((sbyte*)self + 16) = *(global::std.basic_string**)((sbyte*)self + 12);
				*(global::std.basic_string**)((sbyte*)self + 20) = (global::std.basic_string*)((sbyte*)*(global::std.basic_string**)((sbyte*)self + 12) + (int)_Capacity * 28);
			}

			reserved = true;
		}

		return reserved;
	}

	/// <summary>
	/// Strings are 28 bytes apart, so filling 2 strings starting at p returns p + 56.
	/// </summary>
	internal static unsafe global::std.basic_string* UninitFillStrings(global::std.StringVector* self, global::std.basic_string* _Ptr, uint _Count, global::std.basic_string* _Val)
	{
		UninitializedFillN(_Ptr, (uint)_Count, _Val, (global::std.StringAllocator*)((sbyte*)self + 8));
		return (global::std.basic_string*)((sbyte*)_Ptr + _Count * 28);
	}

	/// <summary>
	/// Binds a pointer iterator to _Pvector after a range check. _Ptr must lie within first (+12)
	/// and last (+16) of the container, with last itself allowed so that the end position is
	/// accepted. A null container or an out-of-range pointer goes to the invalid-parameter handler.
	/// After that, the container is bound and _Ptr is stored at +4.
	/// </summary>
	internal static unsafe global::std.PathArgumentPtrIterator* InitPathPtrIterator(global::std.PathArgumentPtrIterator* self, global::Json.PathArgument** _Ptr, global::std._Container_base_aux* _Pvector)
	{
		ClearPtrIteratorRef((global::std.PtrIteratorBaseRef*)self);
		if (_Pvector == null || *(global::Json.PathArgument***)((sbyte*)_Pvector + 12) > _Ptr || _Ptr > *(global::Json.PathArgument***)((sbyte*)_Pvector + 16))
		{
			_invalid_parameter_noinfo();
		}

		SetIteratorContainer((global::std._Iterator_base_aux*)self, _Pvector);
		*(global::Json.PathArgument***)((sbyte*)self + 4) = _Ptr;
		return self;
	}

	/// <summary>
	/// Same checks as InitPathPtrIterator, applied to a vector of 36-byte PathArgument elements.
	/// </summary>
	internal static unsafe global::std.PathArgumentIterator* InitPathIterator(global::std.PathArgumentIterator* self, global::Json.PathArgument* _Ptr, global::std._Container_base_aux* _Pvector)
	{
		ClearPathIterator((global::std.PathIteratorBase*)self);
		if (_Pvector == null || *(global::Json.PathArgument**)((sbyte*)_Pvector + 12) > _Ptr || _Ptr > *(global::Json.PathArgument**)((sbyte*)_Pvector + 16))
		{
			_invalid_parameter_noinfo();
		}

		SetIteratorContainer((global::std._Iterator_base_aux*)self, _Pvector);
		*(global::Json.PathArgument**)((sbyte*)self + 4) = _Ptr;
		return self;
	}

	/// <summary>
	/// Both iterators must be valid and belong to the same container, or the invalid-parameter
	/// handler runs. Equality then means the pointers at +4 are identical.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IteratorEquals(global::std.PathArgumentIterator* self, global::std.PathArgumentIterator* _Right)
	{
		if (!IsIteratorValid((global::std._Iterator_base_aux*)self) || !IteratorsEqual((global::std._Iterator_base_aux*)self, (global::std._Iterator_base_aux*)_Right))
		{
			_invalid_parameter_noinfo();
		}

		int equal;
		if (*(global::Json.PathArgument**)((sbyte*)self + 4) == *(global::Json.PathArgument**)((sbyte*)_Right + 4))
		{
			equal = 1;
		}
		else
		{
			equal = 0;
		}

		return equal != 0;
	}

	/// <summary>
	/// The sentry reports success through its byte at +4; any nonzero value counts as ready.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool SentryOk(global::std.CppStringIterator.sentry* self)
	{
		return *((sbyte*)self + 4) != 0;
	}

	/// <summary>
	/// Each of these reset wrappers casts to the next base type and ends in ResetIterator; they add
	/// no state of their own.
	/// </summary>
	internal static unsafe global::std.IteratorBase* ClearIteratorState(global::std.IteratorBase* self)
	{
		ResetIteratorBase((global::std.IteratorBaseOwner*)self);
		return self;
	}

	/// <summary>
	/// Same reset chain for the pointer iterator; ends in ResetIterator.
	/// </summary>
	internal static unsafe global::std.PtrIteratorBaseRef* ClearPtrIteratorRef(global::std.PtrIteratorBaseRef* self)
	{
		ResetPtrIteratorBase((global::std.PtrIteratorBase*)self);
		return self;
	}

	/// <summary>
	/// Same reset chain for the PathArgument iterator.
	/// </summary>
	internal static unsafe global::std.PathIteratorBase* ClearPathIterator(global::std.PathIteratorBase* self)
	{
		ResetPathConstBase((global::std.PathConstIteratorBase*)self);
		return self;
	}

	internal static unsafe global::std.IteratorBaseOwner* ResetIteratorBase(global::std.IteratorBaseOwner* self)
	{
		ResetIterator((global::std._Iterator_base_aux*)self);
		return self;
	}

	internal static unsafe global::std.PtrIteratorBase* ResetPtrIteratorBase(global::std.PtrIteratorBase* self)
	{
		ResetIterator((global::std._Iterator_base_aux*)self);
		return self;
	}

	internal static unsafe global::std.PathConstIteratorBase* ResetPathConstBase(global::std.PathConstIteratorBase* self)
	{
		ResetIterator((global::std._Iterator_base_aux*)self);
		return self;
	}

	/// <summary>
	/// Makes a checked pointer iterator at the list's first element (+12), with the list itself as
	/// the container.
	/// </summary>
	internal static unsafe global::std.PathArgumentPtrIteratorRef* BeginPathCopy(global::std.PathArgumentList* self, global::std.PathArgumentPtrIteratorRef* result)
	{
		MakePathPtrIterator(result, *(global::Json.PathArgument***)((sbyte*)self + 12), (global::std._Container_base_aux*)self);
		return result;
	}

	/// <summary>
	/// Forwards to the allocator at +8. The limit does not depend on the list's contents.
	/// </summary>
	internal static unsafe uint GetPathMaxSize(global::std.PathArgumentList* self)
	{
		return GetPathAllocMax((global::std.PathArgumentPtrAllocator*)((sbyte*)self + 8));
	}

	/// <summary>
	/// Passes the range and the allocator at +8 to DestroyAllocatedRange.
	/// </summary>
	internal static unsafe void DestroyPathRange(global::std.PathArgumentList* self, global::Json.PathArgument** _First, global::Json.PathArgument** _Last)
	{
		DestroyAllocatedRange(_First, _Last, (global::std.PathArgumentPtrAllocator*)((sbyte*)self + 8));
	}

	/// <summary>
	/// The count is ignored and the whole array is deleted at once.
	/// </summary>
	internal static unsafe void FreePathArray(global::std.PathArgumentPtrAllocator* self, global::Json.PathArgument** _Ptr, uint count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Forwards the count to AllocatePathArgumentPointers with a second argument of 0.
	/// </summary>
	internal static unsafe global::Json.PathArgument** AllocatePathArray(global::std.PathArgumentPtrAllocator* self, uint _Count)
	{
		return AllocatePathArgumentPointers(_Count, 0);
	}

	/// <summary>
	/// Makes a checked iterator at the vector's first PathArgument (+12).
	/// </summary>
	internal static unsafe global::std.PathArgumentIteratorRef* BeginPathVectorCopy(global::std.PathArgumentVector* self, global::std.PathArgumentIteratorRef* result)
	{
		MakePathIterator(result, *(global::Json.PathArgument**)((sbyte*)self + 12), (global::std._Container_base_aux*)self);
		return result;
	}

	internal static unsafe uint GetPathVectorMax(global::std.PathArgumentVector* self)
	{
		return GetPathNodeMax((global::std.PathArgumentAllocator*)((sbyte*)self + 8));
	}

	/// <summary>
	/// Passes the range and the allocator at +8 to DestroyAllocatedRange.
	/// </summary>
	internal static unsafe void DestroyPathVectorRange(global::std.PathArgumentVector* self, global::Json.PathArgument* _First, global::Json.PathArgument* _Last)
	{
		DestroyAllocatedRange(_First, _Last, (global::std.PathArgumentAllocator*)((sbyte*)self + 8));
	}

	/// <summary>
	/// The count is ignored and the array is deleted whole.
	/// </summary>
	internal static unsafe void FreePathNodes(global::std.PathArgumentAllocator* self, global::Json.PathArgument* _Ptr, uint count)
	{
		delete(_Ptr);
	}

	internal static unsafe global::Json.PathArgument* AllocatePathNodes(global::std.PathArgumentAllocator* self, uint _Count)
	{
		return AllocatePathArguments(_Count, 0);
	}

	/// <summary>
	/// Reads the limit from the node allocator at +20.
	/// </summary>
	internal static unsafe uint GetNodeMaxCount(global::std.OrderedMap* self)
	{
		return GetNodeAllocMax((global::std.OrderedMapAllocator*)((sbyte*)self + 20));
	}

	/// <summary>
	/// NoOpRelease has an empty body, so nothing is released.
	/// </summary>
	internal static unsafe void ReleaseNodeArray(global::std.NodeArrayAllocator* self, global::std.TreeNodeScope._Node** _Ptr)
	{
		NoOpRelease(_Ptr);
	}

	/// <summary>
	/// Stores the node pointer before checking _Plist. A null map goes to the invalid-parameter
	/// handler; after that, the iterator is bound to the map as its container.
	/// </summary>
	internal static unsafe global::std.OrderedMap.const_iterator* InitListIterator(global::std.OrderedMap.const_iterator* self, global::std.TreeNodeScope._Node* _Pnode, global::std.OrderedMap* _Plist)
	{
		ClearIteratorState((global::std.IteratorBase*)self);
		*(global::std.TreeNodeScope._Node**)((sbyte*)self + 4) = _Pnode;
		if (_Plist == null)
		{
			_invalid_parameter_noinfo();
		}

		SetIteratorContainer((global::std._Iterator_base_aux*)self, (global::std._Container_base_aux*)_Plist);
		return self;
	}

	/// <summary>
	/// Element distance between two pointer iterators of the same container: the byte difference
	/// shifted right by 2, one 4-byte pointer per element. Bytes 12 apart give 3, and -8 gives -2.
	/// </summary>
	internal static unsafe int PathPtrDistance(global::std.PathArgumentPtrIterator* self, global::std.PathArgumentPtrIterator* _Right)
	{
		if (!IsIteratorValid((global::std._Iterator_base_aux*)self) || !IteratorsEqual((global::std._Iterator_base_aux*)self, (global::std._Iterator_base_aux*)_Right))
		{
			_invalid_parameter_noinfo();
		}

		return (int)(*(sbyte**)((sbyte*)self + 4) - *(sbyte**)((sbyte*)_Right + 4)) >> 2;
	}

	/// <summary>
	/// Same as PathPtrDistance but with a 36-byte stride: 108 bytes apart give 3.
	/// </summary>
	internal static unsafe int PathIteratorDistance(global::std.PathArgumentIterator* self, global::std.PathArgumentIterator* _Right)
	{
		if (!IsIteratorValid((global::std._Iterator_base_aux*)self) || !IteratorsEqual((global::std._Iterator_base_aux*)self, (global::std._Iterator_base_aux*)_Right))
		{
			_invalid_parameter_noinfo();
		}

		return (int)(*(sbyte**)((sbyte*)self + 4) - *(sbyte**)((sbyte*)_Right + 4)) / 36;
	}

	/// <summary>
	/// Thin wrapper that relies on the reference iterator sharing the pointer iterator's layout.
	/// </summary>
	internal static unsafe global::std.PathArgumentPtrIteratorRef* MakePathPtrIterator(global::std.PathArgumentPtrIteratorRef* self, global::Json.PathArgument** _Ptr, global::std._Container_base_aux* _Pvector)
	{
		InitPathPtrIterator((global::std.PathArgumentPtrIterator*)self, _Ptr, _Pvector);
		return self;
	}

	internal static unsafe global::std.PathArgumentIteratorRef* MakePathIterator(global::std.PathArgumentIteratorRef* self, global::Json.PathArgument* _Ptr, global::std._Container_base_aux* _Pvector)
	{
		InitPathIterator((global::std.PathArgumentIterator*)self, _Ptr, _Pvector);
		return self;
	}

	/// <summary>
	/// The string iterator follows the same rule: a null container or a pointer outside [first,
	/// last] goes to the invalid-parameter handler.
	/// </summary>
	internal static unsafe global::std.StringConstIterator* MakeStringConstIterator(global::std.StringConstIterator* self, global::std.basic_string* _Ptr, global::std._Container_base_aux* _Pvector)
	{
		InitDequeIteratorBase((DequeIteratorBase*)self);
		if (_Pvector == null || *(global::std.basic_string**)((sbyte*)_Pvector + 12) > _Ptr || _Ptr > *(global::std.basic_string**)((sbyte*)_Pvector + 16))
		{
			_invalid_parameter_noinfo();
		}

		SetIteratorContainer((global::std._Iterator_base_aux*)self, _Pvector);
		*(global::std.basic_string**)((sbyte*)self + 4) = _Ptr;
		return self;
	}

	/// <summary>
	/// Both iterators must be valid and share a container before the distance is taken.
	/// </summary>
	internal static unsafe int StringIteratorDistance(global::std.StringConstIterator* self, global::std.StringConstIterator* _Right)
	{
		if (!IsIteratorValid((global::std._Iterator_base_aux*)self) || !IteratorsEqual((global::std._Iterator_base_aux*)self, (global::std._Iterator_base_aux*)_Right))
		{
			_invalid_parameter_noinfo();
		}

		// Strings are 28 bytes apart, so 84 bytes gives 3.
		return (int)(*(sbyte**)((sbyte*)self + 4) - *(sbyte**)((sbyte*)_Right + 4)) / 28;
	}

	/// <summary>
	/// The non-const string iterator shares the const layout, so it is built by the const routine.
	/// </summary>
	internal static unsafe global::std.StringIterator* MakeStringIterator(global::std.StringIterator* self, global::std.basic_string* _Ptr, global::std._Container_base_aux* _Pvector)
	{
		MakeStringConstIterator((global::std.StringConstIterator*)self, _Ptr, _Pvector);
		return self;
	}

	/// <summary>
	/// The test 0u &lt; limit always holds for this positive constant, so the limit is returned and
	/// the 1u branch never runs. 1073741823 times the 4-byte stride is 4294967292, which still fits
	/// in a uint.
	/// </summary>
	internal static unsafe uint GetPathAllocMax(global::std.PathArgumentPtrAllocator* self)
	{
		uint limit = 1073741823;
		uint count;
		if (0u < limit)
		{
			count = limit;
		}
		else
		{
			count = 1u;
		}

		return count;
	}

	/// <summary>
	/// The same branch always returns the constant. 119304647 times the 36-byte stride is
	/// 4294967292, which fits in a uint.
	/// </summary>
	internal static unsafe uint GetPathNodeMax(global::std.PathArgumentAllocator* self)
	{
		uint limit = 119304647;
		uint count;
		if (0u < limit)
		{
			count = limit;
		}
		else
		{
			count = 1u;
		}

		return count;
	}

	/// <summary>
	/// As in the other limit helpers, the positive constant is always returned.
	/// </summary>
	internal static unsafe uint GetNodeAllocMax(global::std.OrderedMapAllocator* self)
	{
		uint limit = 134217727;
		uint count;
		if (0u < limit)
		{
			count = limit;
		}
		else
		{
			count = 1u;
		}

		return count;
	}

	/// <summary>
	/// Forwards the count to AllocateTreeNodes with a second argument of 0.
	/// </summary>
	internal static unsafe global::std.TreeNodeScope._Node* AllocateNodes(global::std.NodeStorage* self, uint _Count)
	{
		return AllocateTreeNodes(_Count, 0);
	}

	/// <summary>
	/// Copies *_Val into the slot at _Ptr through AllocateNodeSlot; nothing is freed.
	/// </summary>
	internal static unsafe void ReleaseNodeSlots(global::std.NodeArrayAllocator* self, global::std.TreeNodeScope._Node** _Ptr, global::std.TreeNodeScope._Node** _Val)
	{
		AllocateNodeSlot(_Ptr, _Val);
	}

	internal static unsafe global::std.PathArgumentPtrIteratorRef* AdvancePathPtrIterator(global::std.PathArgumentPtrIteratorRef* self, int _Off)
	{
		OffsetPathPtrIterator((global::std.PathArgumentPtrIterator*)self, _Off);
		return self;
	}

	internal static unsafe global::std.PathArgumentIteratorRef* AdvancePathIterator(global::std.PathArgumentIteratorRef* self, int _Off)
	{
		OffsetPathIterator((global::std.PathArgumentIterator*)self, _Off);
		return self;
	}

	internal static unsafe global::std.StringIterator* AdvanceStringIterator(global::std.StringIterator* self, int _Off)
	{
		OffsetStringConstIterator((global::std.StringConstIterator*)self, _Off);
		return self;
	}

	/// <summary>
	/// Moves the iterator by _Off pointers of 4 bytes each, after checking that the result stays
	/// within offsets +12 and +16 of the object dfv returns. Example: at first with _Off 2, the new
	/// position is first + 8. A negative _Off moves backward. A result outside the range goes to
	/// the invalid-parameter handler.
	/// </summary>
	internal static unsafe global::std.PathArgumentPtrIterator* OffsetPathPtrIterator(global::std.PathArgumentPtrIterator* self, int _Off)
	{
		if (!IsIteratorValid((global::std._Iterator_base_aux*)self))
		{
			_invalid_parameter_noinfo();
		}

		// Both bounds are inclusive, so stepping exactly onto the end is allowed.
		if (*(sbyte**)((sbyte*)self + 4) + _Off * 4 > *(sbyte**)((sbyte*)dfv((global::std._Iterator_base_aux*)self) + 16) || *(sbyte**)((sbyte*)self + 4) + _Off * 4 < *(sbyte**)((sbyte*)dfv((global::std._Iterator_base_aux*)self) + 12))
		{
			_invalid_parameter_noinfo();
		}

		*(sbyte**)((sbyte*)self + 4) = *(sbyte**)((sbyte*)self + 4) + _Off * 4;
		return self;
	}

	/// <summary>
	/// Same as OffsetPathPtrIterator with a 36-byte stride: _Off -1 from p moves to p - 36.
	/// </summary>
	internal static unsafe global::std.PathArgumentIterator* OffsetPathIterator(global::std.PathArgumentIterator* self, int _Off)
	{
		if (!IsIteratorValid((global::std._Iterator_base_aux*)self))
		{
			_invalid_parameter_noinfo();
		}

		if (*(sbyte**)((sbyte*)self + 4) + _Off * 36 > *(sbyte**)((sbyte*)dfv((global::std._Iterator_base_aux*)self) + 16) || *(sbyte**)((sbyte*)self + 4) + _Off * 36 < *(sbyte**)((sbyte*)dfv((global::std._Iterator_base_aux*)self) + 12))
		{
			_invalid_parameter_noinfo();
		}

		*(sbyte**)((sbyte*)self + 4) = *(sbyte**)((sbyte*)self + 4) + (_Off * 36);
		return self;
	}

	/// <summary>
	/// Same check with a 28-byte stride. Landing on the filled end at +16 is allowed.
	/// </summary>
	internal static unsafe global::std.StringConstIterator* OffsetStringConstIterator(global::std.StringConstIterator* self, int _Off)
	{
		if (!IsIteratorValid((global::std._Iterator_base_aux*)self))
		{
			_invalid_parameter_noinfo();
		}

		if (*(sbyte**)((sbyte*)self + 4) + _Off * 28 > *(sbyte**)((sbyte*)dfv((global::std._Iterator_base_aux*)self) + 16) || *(sbyte**)((sbyte*)self + 4) + _Off * 28 < *(sbyte**)((sbyte*)dfv((global::std._Iterator_base_aux*)self) + 12))
		{
			_invalid_parameter_noinfo();
		}

		*(sbyte**)((sbyte*)self + 4) = *(sbyte**)((sbyte*)self + 4) + (_Off * 28);
		return self;
	}

	/// <summary>
	/// The address check skips the exchange when both pointers name the same slot.
	/// </summary>
	internal static unsafe void SwapCharPointers(sbyte** _Left, sbyte** _Right)
	{
		if (_Left != _Right)
		{
			sbyte* x = *_Left;
			*_Left = *_Right;
			*_Right = x;
		}
	}

	/// <summary>
	/// Same guarded exchange as SwapCharPointers, for uint values.
	/// </summary>
	internal static unsafe void SwapUnsignedPointers(uint* _Left, uint* _Right)
	{
		if (_Left != _Right)
		{
			uint x = *_Left;
			*_Left = *_Right;
			*_Right = x;
		}
	}

	/// <summary>
	/// Ties go to _Left, because only a strictly smaller *_Right is chosen. With 5 and 5, _Left is
	/// returned. The pointer is returned, not the value.
	/// </summary>
	internal static unsafe uint* MinUnsignedPointer(uint* _Left, uint* _Right)
	{
		uint* smaller;
		if (*_Right < *_Left)
		{
			smaller = _Right;
		}
		else
		{
			smaller = _Left;
		}

		return smaller;
	}

	/// <summary>
	/// Exchanges the pointers only; the CommentInfo objects themselves are not moved.
	/// </summary>
	internal static unsafe void SwapCommentPointers(global::Json.Value.CommentInfo** _Left, global::Json.Value.CommentInfo** _Right)
	{
		if (_Left != _Right)
		{
			global::Json.Value.CommentInfo* x = *_Left;
			*_Left = *_Right;
			*_Right = x;
		}
	}

	/// <summary>
	/// Same guarded exchange for int values.
	/// </summary>
	internal static unsafe void SwapIntPointers(int* _Left, int* _Right)
	{
		if (_Left != _Right)
		{
			int x = *_Left;
			*_Left = *_Right;
			*_Right = x;
		}
	}

	/// <summary>
	/// Inclusive at both ends: 5.0 with range 0..5 gives true. A NaN value fails both comparisons
	/// and gives false.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsInIntRange(double value, int min, int max)
	{
		int inRange;
		if (value >= min && value <= max)
		{
			inRange = 1;
		}
		else
		{
			inRange = 0;
		}

		return inRange != 0;
	}

	/// <summary>
	/// max is a uint, so bounds above int.MaxValue can be checked: 3000000000.0 within
	/// 0..4294967295 gives true.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsInUIntRange(double value, int min, uint max)
	{
		int inRange;
		if (value >= min && value <= max)
		{
			inRange = 1;
		}
		else
		{
			inRange = 0;
		}

		return inRange != 0;
	}

	/// <summary>
	/// min and max are converted to double before the comparison; both ends are inclusive.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsInLongRange(double value, global::System.Int64 min, global::System.Int64 max)
	{
		int inRange;
		if (value >= min && value <= max)
		{
			inRange = 1;
		}
		else
		{
			inRange = 0;
		}

		return inRange != 0;
	}

	/// <summary>
	/// Same inclusive test, with the ulong max converted to double.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsInULongRange(double value, int min, global::System.UInt64 max)
	{
		int inRange;
		if (value >= min && value <= max)
		{
			inRange = 1;
		}
		else
		{
			inRange = 0;
		}

		return inRange != 0;
	}

	/// <summary>
	/// Passes the source range, the destination _Ptr and the allocator at +8 to UninitializedCopy,
	/// and returns what it returns.
	/// </summary>
	internal static unsafe global::std.basic_string* UninitCopyStrings(global::std.StringVector* self, global::std.StringConstIterator _First, global::std.StringConstIterator _Last, global::std.basic_string* _Ptr)
	{
		return UninitializedCopy(_First, _Last, _Ptr, (global::std.StringAllocator*)((sbyte*)self + 8));
	}

	/// <summary>
	/// Same copy as UninitCopyStrings, taking non-const iterators.
	/// </summary>
	internal static unsafe global::std.basic_string* UninitCopyStringIters(global::std.StringVector* self, global::std.StringIterator _First, global::std.StringIterator _Last, global::std.basic_string* _Ptr)
	{
		return UninitializedCopy(_First, _Last, _Ptr, (global::std.StringAllocator*)((sbyte*)self + 8));
	}

	/// <summary>
	/// Passes flags 0, so only the value is destroyed and the node memory is kept.
	/// </summary>
	internal static unsafe void DestroyNodeStorage(global::std.TreeNodeScope._Node* _Ptr)
	{
		FreeNodeStorage(_Ptr, 0u);
	}

	/// <summary>
	/// Forwards to UninitializedCopy with the pointer allocator at +8.
	/// </summary>
	internal static unsafe global::Json.PathArgument** UninitCopyPathArgs(global::std.PathArgumentList* self, global::Json.PathArgument** _First, global::Json.PathArgument** _Last, global::Json.PathArgument** _Ptr)
	{
		return UninitializedCopy(_First, _Last, _Ptr, (global::std.PathArgumentPtrAllocator*)((sbyte*)self + 8));
	}

	/// <summary>
	/// The other allocator is ignored; self is returned.
	/// </summary>
	internal static unsafe global::std.StorageAccessor* GetPathAllocatorRef(global::std.StorageAccessor* self, global::std.PathArgumentPtrAllocator* other)
	{
		return self;
	}

	/// <summary>
	/// Forwards to UninitializedCopy with the PathArgument allocator at +8.
	/// </summary>
	internal static unsafe global::Json.PathArgument* UninitCopyPathVector(global::std.PathArgumentVector* self, global::Json.PathArgument* _First, global::Json.PathArgument* _Last, global::Json.PathArgument* _Ptr)
	{
		return UninitializedCopy(_First, _Last, _Ptr, (global::std.PathArgumentAllocator*)((sbyte*)self + 8));
	}

	internal static unsafe global::std.StorageAccessor* GetPathNodeAllocRef(global::std.StorageAccessor* self, global::std.PathArgumentAllocator* other)
	{
		return self;
	}

	internal static unsafe global::std.NodeArrayAllocator* GetNodeArrayRef(global::std.NodeArrayAllocator* self, global::std.OrderedMapAllocator* other)
	{
		return self;
	}

	/// <summary>
	/// Empty body: nothing happens for any _Ptr.
	/// </summary>
	internal static unsafe void NoOpRelease(global::std.TreeNodeScope._Node** _Ptr)
	{
	}

	/// <summary>
	/// Raw-pointer variant of UninitCopyStrings, using the same allocator at +8.
	/// </summary>
	internal static unsafe global::std.basic_string* UninitCopyStringPtrs(global::std.StringVector* self, global::std.basic_string* _First, global::std.basic_string* _Last, global::std.basic_string* _Ptr)
	{
		return UninitializedCopy(_First, _Last, _Ptr, (global::std.StringAllocator*)((sbyte*)self + 8));
	}

	internal static unsafe global::std.NodeStorage* GetNodeStorageRef(global::std.NodeStorage* self, global::std.OrderedMapAllocator* other)
	{
		return self;
	}

	/// <summary>
	/// Constructs one 4-byte slot in place at _Ptr. The null check guards the write, so nothing is
	/// stored if PlacementNew returns null.
	/// </summary>
	internal static unsafe void AllocateNodeSlot(global::std.TreeNodeScope._Node** _Ptr, global::std.TreeNodeScope._Node** _Val)
	{
		void* _Where = _Ptr;
		global::std.TreeNodeScope._Node** slot = (global::std.TreeNodeScope._Node**)PlacementNew((uint)4, _Where);
		if (slot != null)
		{
			*slot = *_Val;
		}
	}

	internal static unsafe global::std.StorageAccessor* GetAllocatorRef(global::std.StorageAccessor* self, global::std.OrderedMapAllocator* other)
	{
		return self;
	}

	/// <summary>
	/// Always destroys the stored value. Bit 0 of flags decides whether the node memory is also
	/// deleted: DestroyNodeStorage passes 0, so memory is kept, while flags 1 would delete it. node
	/// is returned in both cases.
	/// </summary>
	internal static unsafe void* FreeNodeStorage(global::std.TreeNodeScope._Node* node, uint flags)
	{
		DestroyNodeValue(node);
		if ((flags & 1) != 0)
		{
			delete(node);
		}

		return node;
	}

	/// <summary>
	/// The stored value sits at +16 in the node.
	/// </summary>
	internal static unsafe void DestroyNodeValue(global::std.TreeNodeScope._Node* node)
	{
		ekp((global::std.NodeValue*)((sbyte*)node + 16));
	}

	/// <summary>
	/// Begin is the leftmost node from the header's left slot. For an empty map that slot holds the
	/// header, so begin equals end.
	/// </summary>
	internal static unsafe global::std.OrderedMap.const_iterator* BeginListIterator(global::std.OrderedMap* self, global::std.OrderedMap.const_iterator* result)
	{
		InitListIterator(result, *GetHeaderLeftSlot(self), self);
		return result;
	}

	/// <summary>
	/// The end position is the header node at +24.
	/// </summary>
	internal static unsafe global::std.OrderedMap.const_iterator* EndListIterator(global::std.OrderedMap* self, global::std.OrderedMap.const_iterator* result)
	{
		InitListIterator(result, *(global::std.TreeNodeScope._Node**)((sbyte*)self + 24), self);
		return result;
	}

	internal static unsafe global::std.bidirectional_iterator_tag* GetBidirectionalTag(global::std.bidirectional_iterator_tag* self, global::std.OrderedMap.iterator* iterator)
	{
		return self;
	}

	/// <summary>
	/// Returns an empty tag by value; neither argument is read.
	/// </summary>
	internal static unsafe global::std._Scalar_ptr_iterator_tag GetScalarPtrTag(global::Json.PathArgument*** first, global::Json.PathArgument*** last)
	{
		return default(global::std._Scalar_ptr_iterator_tag);
	}

	/// <summary>
	/// The allocator and both tag arguments are unused; the work is done by evz.
	/// </summary>
	internal static unsafe void FillPathRange(global::Json.PathArgument** _First, uint _Count, global::Json.PathArgument** _Val, global::std.PathArgumentPtrAllocator* allocator, global::std._Scalar_ptr_iterator_tag scalarTag, global::std._Range_checked_iterator_tag checkedTag)
	{
		evz(_First, _Count, _Val);
	}

	internal static unsafe global::std._Nonscalar_ptr_iterator_tag GetNonscalarPtrTag(global::Json.PathArgument** first, global::Json.PathArgument** last)
	{
		return default(global::std._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Empty body: nothing is done for this pointer range.
	/// </summary>
	internal static unsafe void NoOpDestroyRange(global::Json.PathArgument** _First, global::Json.PathArgument** _Last, global::std.PathArgumentPtrAllocator* _Al, global::std._Scalar_ptr_iterator_tag scalarTag)
	{
	}

	/// <summary>
	/// Passes a default-constructed tag to CheckedBase along with _It.
	/// </summary>
	internal static unsafe global::Json.PathArgument** GetUncheckedPathBase(global::Json.PathArgument*** _It)
	{
		global::std._Unchanged_checked_iterator_base_type_tag tag = default(global::std._Unchanged_checked_iterator_base_type_tag);
		return CheckedBase(_It, tag);
	}

	/// <summary>
	/// Writes the same pointer value *_Val into each slot, stepping 4 bytes per slot until _Last.
	/// Equal ends write nothing. _Last must be reachable from _First in 4-byte steps for the loop
	/// to stop.
	/// </summary>
	internal static unsafe void FillPathArgs(global::Json.PathArgument** _First, global::Json.PathArgument** _Last, global::Json.PathArgument** _Val)
	{
		while (_First != _Last)
		{
			*_First = *_Val;
			_First = (global::Json.PathArgument**)((sbyte*)_First + 4);
		}
	}

	/// <summary>
	/// Returns self; the range arguments are not read.
	/// </summary>
	internal static unsafe global::std.random_access_iterator_tag* GetRandomAccessTag(global::std.random_access_iterator_tag* self, global::Json.PathArgument*** first, global::Json.PathArgument*** last)
	{
		return self;
	}

	/// <summary>
	/// Returns an empty tag; the iterator is not read.
	/// </summary>
	internal static unsafe global::std._Undefined_move_tag GetUndefinedMoveTag(global::Json.PathArgument*** iterator)
	{
		return default(global::std._Undefined_move_tag);
	}
}
