/*
 * These are helpers for a markup document and for some byte-level utilities, all reached through
 * raw pointers at fixed offsets. The document keeps its text in the string at offset 0 and its
 * elements in the position array at offset 48. Each element records a start at 0, an end field at
 * 4, flags at 12, a parent at 16, a first child at 20, a next sibling at 24 and a previous sibling
 * at 28. Text splices go through ReplaceTextRange, and ShiftPositionsFrom and ShiftPositionsAfter
 * move the stored offsets of later elements. Linking, unlinking and the free list at offset 24
 * keep the tree consistent. The rest covers UTF-8 and UTF-16 encoding, MD5 state, critical-section
 * and callback wrappers, and DES-style padding, bit permutation and hex wrappers.
 */
using basic_string = std.basic_string;

internal partial class Module1 {
    /// <summary>
    /// Hands out slots from the counter at offset 20. When the counter equals the value fiw gives
    /// for the position array, fks is called first.
    /// </summary>
    internal static unsafe int AllocateNodeIndex(CMarkup* markup) {
        if (*(int*)((nint)markup + 20) == fiw((CMarkup.PosArray*)((nint)markup + 48))) {
            fks(markup, 0);
        }

        // This is a post-increment: with the counter at 5, the method returns 5 and leaves 6
        // behind.
        int index = *(int*)((nint)markup + 20);
        *(int*)((nint)markup + 20) = *(int*)((nint)markup + 20) + 1;
        return index;
    }



    /// <summary>
    /// Sums the UTF-16 code units up to the first zero unit and reduces the sum modulo nSize, so
    /// nSize must be positive. For example, "AB" gives 65+66=131, which with nSize 10 yields 1.
    /// Strings with the same units in any order collide, and the uint sum wraps silently on
    /// overflow.
    /// </summary>
    internal static unsafe int HashString(char* p, int nSize) {
        uint hash = 0u;
        while (*(ushort*)p != 0) {
            hash = hash + *(ushort*)p;
            p = (char*)((nint)p + 2);
        }

        return (int)(hash % (uint)nSize);
    }



    /// <summary>
    /// Compares exactly n UTF-16 units and ignores zero terminators, so both buffers must hold n
    /// units. It returns the difference of the first mismatching pair, or 0 when all n match.
    /// </summary>
    internal static unsafe int CompareTextIgnoreCaseAscii(char* p1, char* p2, int n) {
        char c1, c2;
        bool nonAscii = false;
        while (true) {
            // The old value of n is tested before it is decremented, so n equal to 0 returns 0
            // without reading anything.
            int remaining = n;
            n = n - 1;
            if (remaining == 0) {
                break;
            }

            c1 = (char)(*(ushort*)p1);
            p1 = (char*)((nint)p1 + 2);
            c2 = (char)(*(ushort*)p2);
            p2 = (char*)((nint)p2 + 2);
            if (c1 != c2) {
                // A mismatch counts as equal only when one side is a lowercase ASCII letter and
                // the other is exactly 32 below it. For example, 'a' (97) against 'A' (65) passes,
                // while 'a' against 'b' returns -1.
                if (nonAscii || (c1 < 'a' || c1 > 'z' || c1 != c2 + 32) && (c2 < 'a' || c2 > 'z' || c2 != c1 + 32)) {
                    return c1 - c2;
                }

            } else if (c1 > 127u) {
                // Once an identical unit above 127 has been seen, nonAscii stays set, and every
                // later case difference is reported as a mismatch.
                nonAscii = true;
            }

        }

        return 0;
    }



    /// <summary>
    /// Copies the four leading ints and assigns the string at offset 16 through fqo. It returns
    /// target so calls can be chained.
    /// </summary>
    internal static unsafe CMarkup.NodePos* CopyNodePosition(CMarkup.NodePos* target, CMarkup.NodePos* source) {
        *(int*)target = *(int*)source;
        *(int*)((nint)target + 4) = *(int*)((nint)source + 4);
        *(int*)((nint)target + 8) = *(int*)((nint)source + 8);
        *(int*)((nint)target + 12) = *(int*)((nint)source + 12);
        fqo((CString*)((nint)target + 16), (CString*)((nint)source + 16));
        return target;
    }



    /// <summary>
    /// This is the same pattern with the string at offset 0 followed by two ints.
    /// </summary>
    internal static unsafe CMarkup.SavedPos* CopySavedPosition(CMarkup.SavedPos* target, CMarkup.SavedPos* source) {
        fqo((CString*)target, (CString*)source);
        *(int*)((nint)target + 4) = *(int*)((nint)source + 4);
        *(int*)((nint)target + 8) = *(int*)((nint)source + 8);
        return target;
    }



    /// <summary>
    /// Replaces the document text, using empty text when pDoc is null. It then clears the string at
    /// offset 4 and re-parses, and returns the result of ParseDocument.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool LoadDocument(CMarkup* markup, char* pDoc) {
        if (pDoc != null) {
            fqo((CString*)markup, pDoc);
        } else {
            CStringEmpty((ATL.CSimpleStringT*)markup);
        }

        // The string at offset 4 is cleared before parsing, so nothing from an earlier load
        // remains in it.
        CStringEmpty((ATL.CSimpleStringT*)((nint)markup + 4));
        return ParseDocument(markup);
    }



    /// <summary>
    /// Does the same as the char* overload, but takes its text from an existing CString.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool LoadDocument(CMarkup* markup, CString* strDoc) {
        fqo((CString*)markup, strDoc);
        CStringEmpty((ATL.CSimpleStringT*)((nint)markup + 4));
        return ParseDocument(markup);
    }



    /// <summary>
    /// Returns true only when the array is non-empty and element 0 has flag 8388608 clear. Element
    /// 0 must also have a first child that has no next sibling, so there is exactly one top-level
    /// element.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsAtEmptyRootElement(CMarkup* markup) {
        bool result;
        if (fiw((CMarkup.PosArray*)((nint)markup + 48)) != 0 && (*(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), 0) + 12) & 8388608) == 0 && *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), 0) + 20) != 0 && *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), 0) + 20)) + 24) == 0) {
            result = true;
        } else {
            result = false;
        }

        return result;
    }



    /// <summary>
    /// ReadTextFile fills the document string, the string at offset 4 and the int at offset 40.
    /// Parsing runs only if that read succeeds.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool LoadFile(CMarkup* markup, FilePathString szFileName) {
        bool result;
        // On a failed read, false is returned without parsing, and whatever ReadTextFile left in
        // those fields stays.
        if (!ReadTextFile(szFileName, (CString*)markup, (CString*)((nint)markup + 4), (int*)((nint)markup + 40))) {
            result = false;
        } else {
            result = ParseDocument(markup);
        }

        return result;
    }



    /// <summary>
    /// Hands the same three fields to fjs without parsing and returns whatever fjs returns.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool LoadFileDirect(CMarkup* markup, FilePathString szFileName) {
        return fjs(szFileName, (CString*)markup, (CString*)((nint)markup + 4), (int*)((nint)markup + 40));
    }




    /// <summary>
    /// Wraps WideCharToMultiByte with flags 0 and returns the byte count it reports.
    /// </summary>
    internal static unsafe int ConvertWideToAnsi(int nCP, sbyte* pszMB, int nMBCount, char* pwszWide, int nWideLen, int* pnFailed) {
        // *pnFailed is zeroed first, so it reads 0 whenever the used-default flag is not passed
        // on.
        if (pnFailed != null) {
            *pnFailed = 0;
        }

        int bufferSize;
        int* failed;
        // For code page 65001 (UTF-8), WideCharToMultiByte requires the used-default-char pointer
        // to be null, so pnFailed is withheld and stays 0.
        if (nCP == 65001) {
            failed = null;
        } else {
            failed = pnFailed;
        }

        // The size passed on is one more than nMBCount. With nMBCount 10, up to 11 bytes may be
        // written, so the caller's buffer needs that extra byte. With nMBCount 0 the size is 0,
        // and the call only measures.
        if (nMBCount != 0) {
            bufferSize = nMBCount + 1;
        } else {
            bufferSize = 0;
        }

        return WideCharToMultiByte((uint)nCP, 0u, pwszWide, nWideLen, pszMB, bufferSize, null, failed);
    }




    /// <summary>
    /// Appends one code point at index *nWideLen and advances the index. With a null buffer it only
    /// adds the unit count, which allows a measuring pass before the writing pass.
    /// </summary>
    internal static unsafe void EncodeUtf16Char(int nUChar, char* pwszUTF16, int* nWideLen) {
        // Values above 0xFFFF become a surrogate pair. For U+1F600, subtracting 0x10000 gives
        // 0xF600. Its top ten bits 0x3D give 0xD83D and its low ten bits 0x200 give 0xDE00.
        if ((nUChar & -65536) != 0) {
            if (pwszUTF16 != null) {
                nUChar = nUChar - 65536;
                *(short*)((nint)pwszUTF16 + *nWideLen * 2) = (short)(nUChar >> 10 & 1023 | 55296);
                *nWideLen = *nWideLen + 1;
                *(short*)((nint)pwszUTF16 + *nWideLen * 2) = (short)(nUChar & 1023 | 56320);
                *nWideLen = *nWideLen + 1;
            } else {
                *nWideLen = *nWideLen + 2;
            }

        } else if (pwszUTF16 != null) {
            *(short*)((nint)pwszUTF16 + *nWideLen * 2) = (short)nUChar;
            *nWideLen = *nWideLen + 1;
        } else {
            *nWideLen = *nWideLen + 1;
        }

    }




    /// <summary>
    /// Wraps MultiByteToWideChar with flags 0. Passing nWideCount 0 makes it return the needed
    /// length without writing.
    /// </summary>
    internal static unsafe int ConvertAnsiToWide(int nCP, char* pwszWide, int nWideCount, sbyte* pszMB, int nMBLen) {
        return MultiByteToWideChar((uint)nCP, 0u, pszMB, nMBLen, pwszWide, nWideCount);
    }




    /// <summary>
    /// Appends the UTF-8 form of nUChar at *nUTF8Len and advances it by 1 to 4 bytes. A null buffer
    /// only advances the count.
    /// </summary>
    internal static unsafe void EncodeUtf8Char(int nUChar, sbyte* pszUTF8, int* nUTF8Len) {
        if ((nUChar & -128) == 0) {
            if (pszUTF8 != null) {
                *(sbyte*)((nint)pszUTF8 + *nUTF8Len) = (sbyte)nUChar;
                *nUTF8Len = *nUTF8Len + 1;
            } else {
                *nUTF8Len = *nUTF8Len + 1;
            }

        } else if ((nUChar & -2048) == 0) {
            // The two-byte form covers 0x80 to 0x7FF: the top five bits go with 0xC0, and the low
            // six bits go with 0x80.
            if (pszUTF8 != null) {
                *(sbyte*)((nint)pszUTF8 + *nUTF8Len) = (sbyte)((nUChar & 1984) >> 6 | 192);
                *nUTF8Len = *nUTF8Len + 1;
                *(sbyte*)((nint)pszUTF8 + *nUTF8Len) = (sbyte)(nUChar & 63 | 128);
                *nUTF8Len = *nUTF8Len + 1;
            } else {
                *nUTF8Len = *nUTF8Len + 2;
            }

        } else if ((nUChar & -65536) == 0) {
            // Three bytes are used up to 0xFFFF. For example, U+20AC becomes E2 82 AC: 0x2 goes
            // with 0xE0, then 0x02 and 0x2C each go with 0x80.
            if (pszUTF8 != null) {
                *(sbyte*)((nint)pszUTF8 + *nUTF8Len) = (sbyte)((nUChar & 61440) >> 12 | 224);
                *nUTF8Len = *nUTF8Len + 1;
                *(sbyte*)((nint)pszUTF8 + *nUTF8Len) = (sbyte)((nUChar & 4032) >> 6 | 128);
                *nUTF8Len = *nUTF8Len + 1;
                *(sbyte*)((nint)pszUTF8 + *nUTF8Len) = (sbyte)(nUChar & 63 | 128);
                *nUTF8Len = *nUTF8Len + 1;
            } else {
                *nUTF8Len = *nUTF8Len + 3;
            }

        } else if (pszUTF8 != null) {
            *(sbyte*)((nint)pszUTF8 + *nUTF8Len) = (sbyte)((nUChar & 1835008) >> 18 | 240);
            *nUTF8Len = *nUTF8Len + 1;
            *(sbyte*)((nint)pszUTF8 + *nUTF8Len) = (sbyte)((nUChar & 258048) >> 12 | 128);
            *nUTF8Len = *nUTF8Len + 1;
            *(sbyte*)((nint)pszUTF8 + *nUTF8Len) = (sbyte)((nUChar & 4032) >> 6 | 128);
            *nUTF8Len = *nUTF8Len + 1;
            *(sbyte*)((nint)pszUTF8 + *nUTF8Len) = (sbyte)(nUChar & 63 | 128);
            *nUTF8Len = *nUTF8Len + 1;
        } else {
            *nUTF8Len = *nUTF8Len + 4;
        }

    }



    /// <summary>
    /// Acts only when the int at 12 or the int at 36 is nonzero. It then calls fma with the index
    /// at 8 and the addresses of the ints at 12, 28, 32 and 36, and zeroes the int at 16. The
    /// return value tells the caller whether anything ran.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CommitPendingUpdate(CMarkup* markup) {
        bool result;
        if (*(int*)((nint)markup + 12) != 0 || *(int*)((nint)markup + 36) != 0) {
            fma(markup, *(int*)((nint)markup + 8), (int*)((nint)markup + 12), (int*)((nint)markup + 28), (int*)((nint)markup + 32), (int*)((nint)markup + 36));
            *(int*)((nint)markup + 16) = 0;
            result = true;
        } else {
            result = false;
        }

        return result;
    }



    /// <summary>
    /// Requires a nonzero int at 12 and exactly 1 at 28. It then passes the ints at 12 and 16, plus
    /// 0, to fjg.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ApplyPendingSingle(CMarkup* markup) {
        bool result;
        if (*(int*)((nint)markup + 12) != 0 && *(int*)((nint)markup + 28) == 1) {
            fjg(markup, *(int*)((nint)markup + 12), *(int*)((nint)markup + 16), 0);
            result = true;
        } else {
            result = false;
        }

        return result;
    }



    /// <summary>
    /// Needs a current index at 8. It passes that element's parent (element offset 16), the index
    /// itself and the int at 12 to fjg.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ApplyCurrentElement(CMarkup* markup) {
        bool result;
        if (*(int*)((nint)markup + 8) != 0) {
            fjg(markup, *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), *(int*)((nint)markup + 8)) + 16), *(int*)((nint)markup + 8), *(int*)((nint)markup + 12));
            result = true;
        } else {
            result = false;
        }

        return result;
    }



    /// <summary>
    /// Has the same guard as ApplyPendingSingle, but the second argument to fjg is flr applied to
    /// the int at 12, paired with the index at 8.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ApplyPendingWithCount(CMarkup* markup) {
        bool result;
        if (*(int*)((nint)markup + 12) != 0 && *(int*)((nint)markup + 28) == 1) {
            int pos = flr(markup, *(int*)((nint)markup + 12));
            fjg(markup, *(int*)((nint)markup + 8), pos, 0);
            result = true;
        } else {
            result = false;
        }

        return result;
    }



    /// <summary>
    /// Keyed on the int at 16, whose flr value becomes the third argument to fjg after the ints at
    /// 8 and 12.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ApplyPendingReplace(CMarkup* markup) {
        bool result;
        if (*(int*)((nint)markup + 16) != 0) {
            int pos = flr(markup, *(int*)((nint)markup + 16));
            fjg(markup, *(int*)((nint)markup + 8), *(int*)((nint)markup + 12), pos);
            result = true;
        } else {
            result = false;
        }

        return result;
    }




    /// <summary>
    /// Replaces nReplace characters at nLeft in the document text with strInsert, working in place
    /// on the CString buffer. Element offsets are not touched here.
    /// </summary>
    internal static unsafe void ReplaceTextRange(CMarkup* markup, int nLeft, int nReplace, CString* strInsert) {
        int insertLength;
        char* buffer;
        int allocLength, newLength;
        int oldLength = CStringGetLength((ATL.CSimpleStringT*)markup);
        insertLength = CStringGetLength((ATL.CSimpleStringT*)strInsert);
        newLength = insertLength + oldLength - nReplace;
        // Reads the allocated length from the CString header 16 bytes before the characters; the
        // field sits 8 bytes into that header.
        int capacity = *(int*)((nint)CStringGetString((ATL.CSimpleStringT*)markup) - 16 + 8);
        allocLength = newLength;
        // Growth only happens when the new text exceeds the current allocation. For example, with
        // an old length of 1000, 50 inserted and 10 replaced, newLength is 1040. With a capacity
        // of 1024, the allocation becomes 1040+520+128=1688.
        if (newLength > capacity) {
            allocLength = allocLength + (allocLength / 2 + 128);
        }

        // An extra 1 percent is requested on top, so 1688 asks for 1704 characters.
        buffer = CStringGetBuffer((ATL.CSimpleStringT*)markup, allocLength + allocLength / 100);
        // The tail after the replaced range moves only when the lengths differ and a tail exists.
        // memmove is used because source and destination overlap. With nLeft 100, nReplace 10 and
        // 50 inserted, 890 characters move from index 110 to index 150.
        if (insertLength != nReplace && nLeft + nReplace < oldLength) {
            memmove((void*)((nint)buffer + (nLeft + insertLength) * 2), (void*)((nint)buffer + (nLeft + nReplace) * 2), (uint)((oldLength - nLeft - nReplace) * 2));
        }

        // The insert is copied after the tail has moved. Doing it first would overwrite the tail
        // whenever the text grows.
        memcpy((void*)((nint)buffer + nLeft * 2), CStringGetString((ATL.CSimpleStringT*)strInsert), (uint)(insertLength * 2));
        // Sets the length to newLength, dropping any surplus from the larger request.
        CStringReleaseBufferSetLength((ATL.CSimpleStringT*)markup, newLength);
    }




    /// <summary>
    /// Walks the elements that follow iPos in document order and adds nShift to each later
    /// element's start. For each ancestor the walk climbs back into, the end field at offset 4 is
    /// shifted instead.
    /// </summary>
    internal static unsafe void ShiftPositionsAfter(CMarkup* markup, int iPos, int nShift, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bAfterPos) {
        // posParent tracks the ancestor whose end has not been shifted yet. Reaching it again
        // means the walk has left that ancestor's children.
        int posParent = *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), iPos) + 16);
        bool backToParent;
        bool afterPos = bAfterPos;
        // The loop runs while fic reports nonzero for the current element.
        while (fic(fix((CMarkup.PosArray*)((nint)markup + 48), iPos)) != 0) {
            backToParent = false;
            // On re-entering posParent, its own parent becomes the new boundary. Its children are
            // already behind the walk, so it must not descend into them again.
            if (iPos == posParent) {
                posParent = *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), iPos) + 16);
                backToParent = true;
            }

            // The walk descends to the first child except on the first step when bAfterPos is
            // true. That case skips the children of the starting element, because they lie before
            // the change.
            if (!backToParent && !afterPos && *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), iPos) + 20) != 0) {
                iPos = *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), iPos) + 20);
            } else if (*(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), iPos) + 24) != 0) {
                iPos = *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), iPos) + 24);
            } else {
                // With no child and no next sibling, the walk climbs until it finds an ancestor
                // with a next sibling, or until it reaches posParent, whose end is shifted next.
                while (true) {
                    iPos = *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), iPos) + 16);
                    if (iPos == posParent) {
                        break;
                    }

                    if (*(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), iPos) + 24) != 0) {
                        iPos = *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), iPos) + 24);
                        break;
                    }
                }

            }

            // afterPos affects only the first step. From then on every subtree reached is shifted
            // in full.
            afterPos = false;
            if (iPos != posParent) {
                CMarkup.ElemPos* elem = fix((CMarkup.PosArray*)((nint)markup + 48), iPos);
                *(int*)elem = *(int*)elem + nShift;
            } else {
                nint endField = (nint)fix((CMarkup.PosArray*)((nint)markup + 48), iPos) + 4;
                *(int*)endField = *(int*)endField + nShift;
            }

        }

    }




    /// <summary>
    /// Inserts iPos under iPosParent, right after iPosBefore, or as the first child when iPosBefore
    /// is 0. Among siblings, the first child's previous link points to the last child, and flag
    /// 524288 marks the first child.
    /// </summary>
    internal static unsafe void LinkElementPosition(CMarkup* markup, int iPosParent, int iPosBefore, int iPos) {
        CMarkup.ElemPos* elem = fix((CMarkup.PosArray*)((nint)markup + 48), iPos);
        *(int*)((nint)elem + 16) = iPosParent;
        // After a sibling, the first-child flag is cleared and iPos takes over iPosBefore's next.
        // If there is no next, iPos becomes the last child, so the first child's previous link is
        // pointed at it.
        if (iPosBefore != 0) {
            *(int*)((nint)elem + 12) = *(int*)((nint)elem + 12) & -524289;
            *(int*)((nint)elem + 24) = *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), iPosBefore) + 24);
            if (*(int*)((nint)elem + 24) != 0) {
                *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), *(int*)((nint)elem + 24)) + 28) = iPos;
            } else {
                *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), iPosParent) + 20)) + 28) = iPos;
            }

            *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), iPosBefore) + 24) = iPos;
            *(int*)((nint)elem + 28) = iPosBefore;
        } else {
            *(int*)((nint)elem + 12) = *(int*)((nint)elem + 12) | 524288;
            // As the new first child, iPos inherits the old first child's previous link, which
            // points to the last child. The old first child's flag bit is flipped, which clears it
            // while the first-child flag rule holds. A lone child points back at itself.
            if (*(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), iPosParent) + 20) != 0) {
                *(int*)((nint)elem + 24) = *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), iPosParent) + 20);
                *(int*)((nint)elem + 28) = *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), *(int*)((nint)elem + 24)) + 28);
                *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), *(int*)((nint)elem + 24)) + 28) = iPos;
                nint flags = (nint)fix((CMarkup.PosArray*)((nint)markup + 48), *(int*)((nint)elem + 24)) + 12;
                *(int*)flags = *(int*)flags ^ 524288;
            } else {
                *(int*)((nint)elem + 24) = 0;
                *(int*)((nint)elem + 28) = iPos;
            }

            *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), iPosParent) + 20) = iPos;
        }

        // For a nonzero parent, fim gets one more than fil reads from the parent.
        if (iPosParent != 0) {
            fim(elem, fil(fix((CMarkup.PosArray*)((nint)markup + 48), iPosParent)) + 1);
        }

    }




    /// <summary>
    /// Removes iPos from its sibling list and then frees its subtree. It returns the previous
    /// sibling, or 0 when iPos was the first child.
    /// </summary>
    internal static unsafe int UnlinkElementPosition(CMarkup* markup, int iPos) {
        CMarkup.ElemPos* elem = fix((CMarkup.PosArray*)((nint)markup + 48), iPos);
        int posPrev = 0;
        // When the first child leaves, its next sibling becomes the parent's first child and
        // inherits the link to the last child and the first-child flag. With no next sibling, the
        // parent is left with no children.
        if ((*(int*)((nint)elem + 12) & 524288) != 0) {
            if (*(int*)((nint)elem + 24) != 0) {
                *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), *(int*)((nint)elem + 16)) + 20) = *(int*)((nint)elem + 24);
                *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), *(int*)((nint)elem + 24)) + 28) = *(int*)((nint)elem + 28);
                nint flags = (nint)fix((CMarkup.PosArray*)((nint)markup + 48), *(int*)((nint)elem + 24)) + 12;
                *(int*)flags = *(int*)flags | 524288;
            } else {
                *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), *(int*)((nint)elem + 16)) + 20) = 0;
            }

        } else {
            // Otherwise the previous sibling skips over iPos. If iPos was last, the first child's
            // previous link moves to posPrev.
            posPrev = *(int*)((nint)elem + 28);
            *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), posPrev) + 24) = *(int*)((nint)elem + 24);
            if (*(int*)((nint)elem + 24) != 0) {
                *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), *(int*)((nint)elem + 24)) + 28) = posPrev;
            } else {
                *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), *(int*)((nint)elem + 16)) + 20)) + 28) = posPrev;
            }

        }

        // Freeing happens only after relinking, because PushFreeElement overwrites the next link
        // and the flags that the relinking reads.
        FreeElementSubtree(markup, iPos);
        return posPrev;
    }




    /// <summary>
    /// Pushes iPos onto the free list headed at markup+24, reusing the element's next field as the
    /// list link. The flags are set to 131072. It returns the former next sibling so a traversal
    /// can continue.
    /// </summary>
    internal static unsafe int PushFreeElement(CMarkup* markup, int iPos) {
        int result;
        int posNext = *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), iPos) + 24);
        *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), iPos) + 24) = *(int*)((nint)markup + 24);
        *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), iPos) + 12) = 131072;
        *(int*)((nint)markup + 24) = iPos;
        result = posNext;
        return result;
    }




    /// <summary>
    /// Frees a whole subtree in post-order without a stack, using parent and sibling links. The top
    /// element's own siblings are never freed. It returns the top element's former next sibling.
    /// </summary>
    internal static unsafe int FreeElementSubtree(CMarkup* markup, int iPos) {
        int posNext = 0;
        int posTop = iPos;
        // For top T with children A and B, where A has child C, the walk goes down T, A, C. It
        // frees C, climbs to A and frees it, moves to B and frees it, then climbs to T and frees
        // it.
        while (true) {
            if (*(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), iPos) + 20) != 0) {
                iPos = *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), iPos) + 20);
            } else {
                while (true) {
                    posNext = PushFreeElement(markup, iPos);
                    if (iPos == posTop) {
                        return posNext;
                    }

                    if (posNext != 0) {
                        break;
                    }

                    // A climb reaches a parent only after all of its children are freed, so the
                    // inner loop frees it directly without descending again.
                    iPos = *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), iPos) + 16);
                }

                iPos = posNext;
            }

        }
    }




    /// <summary>
    /// Shifts every offset after a change inside iPosParent. A zero iPos marks a change at the very
    /// start of the parent's content.
    /// </summary>
    internal static unsafe void ShiftPositionsFrom(CMarkup* markup, int iPosParent, int iPos, int nShift) {
        bool afterPos = true;
        // With a first child, that child's start shifts, and afterPos false lets the walk enter
        // its children too.
        if (iPos == 0) {
            iPos = *(int*)((nint)fix((CMarkup.PosArray*)((nint)markup + 48), iPosParent) + 20);
            if (iPos != 0) {
                CMarkup.ElemPos* elem = fix((CMarkup.PosArray*)((nint)markup + 48), iPos);
                *(int*)elem = *(int*)elem + nShift;
                afterPos = false;
            } else {
                // With no children, the parent's end field absorbs the shift, and the walk
                // continues after the parent.
                iPos = iPosParent;
                nint endField = (nint)fix((CMarkup.PosArray*)((nint)markup + 48), iPos) + 4;
                *(int*)endField = *(int*)endField + nShift;
            }

        }

        ShiftPositionsAfter(markup, iPos, nShift, afterPos);
    }




    /// <summary>
    /// True exactly when fqj returns 0 for the two strings.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EqualsString(CString* str1, char* psz2) {
        int equal;
        if (fqj(str1, psz2) == 0) {
            equal = 1;
        } else {
            equal = 0;
        }

        return equal != 0;
    }



    /// <summary>
    /// Zeroes the 64-bit bit count at offsets 16 and 20 and loads the four standard MD5 initial
    /// state words. The 64-byte block buffer starts at offset 24.
    /// </summary>
    internal static unsafe void MD5Init(MD5_CTX* context) {
        *(int*)((nint)context + 20) = 0;
        *(int*)((nint)context + 16) = 0;
        *(int*)context = 1732584193;
        *(int*)((nint)context + 4) = -271733879;
        *(int*)((nint)context + 8) = -1732584194;
        *(int*)((nint)context + 12) = 271733878;
    }



    /// <summary>
    /// Index is the number of bytes already buffered, mod 64. With 100 bytes seen earlier and 200
    /// new, index is 36 and partLen is 28. The method fills and processes that block, processes the
    /// blocks at offsets 28 and 92, and buffers the last 44 bytes.
    /// </summary>
    internal static unsafe void MD5Update(MD5_CTX* context, byte* input, uint inputLen) {
        uint offset;
        // 计算已有数据，对512求余
        uint index = (uint)(*(int*)((nint)context + 16) >>> 3 & 63);

        // 计数 长度
        *(int*)((nint)context + 16) = *(int*)((nint)context + 16) + ((int)inputLen << 3);

        // 因为size最大值是4G过了还得进位
        if ((uint)(*(int*)((nint)context + 16)) < inputLen << 3) {
            *(int*)((nint)context + 20) = *(int*)((nint)context + 20) + 1;
        }

        // 左移3 可以理解为inputLen*8
        // 如果剩超过29位则加在count[1]
        *(int*)((nint)context + 20) = *(int*)((nint)context + 20) + ((int)inputLen >>> 29);

        // 方便计算用
        uint partLen = 64u - index;

        // 处理当前数据
        if (inputLen >= partLen) {
            // 补齐
            CopyBytes((byte*)((nint)context + 24 + (int)index), input, partLen);
            // 转化  
            fmc((uint*)context, (byte*)((nint)context + 24));
            // 数据大于等于512
            // 剩余数据+64
            for (offset = partLen; offset + 63u < inputLen; offset = offset + 64u) {
                // 转化
                fmc((uint*)context, (byte*)((nint)input + (int)offset));
            }

            // 赋0
            index = 0u;
        } else {
            // Input shorter than the free space is only appended to the buffer, with no block
            // processed.
            offset = 0u;
        }

        // 填充数据
        CopyBytes((byte*)((nint)context + 24 + (int)index), (byte*)((nint)input + (int)offset), inputLen - offset);
    }



    /// <summary>
    /// Writes len bytes from 32-bit words, lowest byte first, so len should be a multiple of 4. For
    /// example, 0x12345678 becomes 78 56 34 12.
    /// </summary>
    internal static unsafe void WordsToBytes(byte* output, uint* input, uint len) {
        uint byteIndex;
        uint wordIndex = 0u;
        // unit32->byte 每4位
        // 每次++为一个unit32
        for (byteIndex = 0u; byteIndex < len; wordIndex = wordIndex + 1u, byteIndex = byteIndex + 4u) {
            *(sbyte*)((nint)output + (int)byteIndex) = (sbyte)(*(int*)((nint)input + (int)(wordIndex * 4u)) & 255);
            // 取unit32的第2位
            *(sbyte*)((nint)output + (int)(byteIndex + 1u)) = (sbyte)(*(int*)((nint)input + (int)(wordIndex * 4u)) >>> 8 & 255);
            // 取unit32的第3位
            *(sbyte*)((nint)output + (int)(byteIndex + 2u)) = (sbyte)(*(int*)((nint)input + (int)(wordIndex * 4u)) >>> 16 & 255);
            // 取unit32的第4位
            *(sbyte*)((nint)output + (int)(byteIndex + 3u)) = (sbyte)(*(int*)((nint)input + (int)(wordIndex * 4u)) >>> 24 & 255);
        }

    }



    /// <summary>
    /// Does the reverse of WordsToBytes, assembling little-endian words from groups of 4 bytes.
    /// </summary>
    internal static unsafe void BytesToWords(uint* output, byte* input, uint len) {
        uint byteIndex;
        uint wordIndex = 0u;
        for (byteIndex = 0u; byteIndex < len; wordIndex = wordIndex + 1u, byteIndex = byteIndex + 4u) {
            *(int*)((nint)output + (int)(wordIndex * 4u)) = *(byte*)((nint)input + (int)byteIndex) | *(byte*)((nint)input + (int)(byteIndex + 1u)) << 8 | *(byte*)((nint)input + (int)(byteIndex + 2u)) << 16 | *(byte*)((nint)input + (int)(byteIndex + 3u)) << 24;
        }

    }



    /// <summary>
    /// Copies byte by byte in forward order for len bytes.
    /// </summary>
    internal static unsafe void CopyBytes(byte* output, byte* input, uint len) {
        for (uint index = 0u; index < len; index = index + 1u) {
            *(byte*)((nint)output + (int)index) = *(byte*)((nint)input + (int)index);
        }

    }



    /// <summary>
    /// Only the low 8 bits of value are stored in each byte.
    /// </summary>
    internal static unsafe void FillBytes(byte* output, int value, uint len) {
        for (uint index = 0u; index < len; index = index + 1u) {
            *(sbyte*)((nint)output + (int)index) = (sbyte)value;
        }

    }



    /// <summary>
    /// After closing, the field is set to -1 so IsHandleValid reports 0. CloseHandle's result is
    /// returned truncated to ushort.
    /// </summary>
    internal static unsafe ushort CloseAndResetHandle(CComOper* comOper) {
        ushort result;
        ushort closed = (ushort)CloseHandle(*(int*)((nint)comOper + 16));
        *(int*)((nint)comOper + 16) = -1;
        result = closed;
        return result;
    }



    internal static unsafe int IsHandleValid(CComOper* comOper) {
        int valid;
        // Only -1 counts as invalid, so a zero handle still reports 1.
        if (-1 != *(int*)((nint)comOper + 16)) {
            valid = 1;
        } else {
            valid = 0;
        }

        return valid;
    }



    /// <summary>
    /// Must run before any AcquireLock, and DestroyLock must follow once no thread uses the lock.
    /// </summary>
    internal static unsafe CWinLock* InitializeLock(CWinLock* winLock) {
        InitializeCriticalSection((_RTL_CRITICAL_SECTION*)winLock);
        return winLock;
    }



    internal static unsafe void DestroyLock(CWinLock* winLock) {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)winLock);
    }




    /// <summary>
    /// Blocks until the calling thread owns the section. Each call needs a matching ReleaseLock
    /// from the same thread.
    /// </summary>
    internal static unsafe void AcquireLock(CWinLock* winLock) {
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)winLock);
    }




    internal static unsafe void ReleaseLock(CWinLock* winLock) {
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)winLock);
    }



    /// <summary>
    /// The callback object lives at scanner+52.
    /// </summary>
    internal static unsafe void WaitForThreadCallbacks(CScanner* scanner) {
        WaitForCallbackCompletion((BWThread.CThreadCallback*)((nint)scanner + 52));
    }




    /// <summary>
    /// Zeroes the stop flag at offset 0 and the counter at offset 4. Returns the object for
    /// chaining.
    /// </summary>
    internal static unsafe BWThread.CThreadCallback* InitializeCallback(BWThread.CThreadCallback* callback) {
        *(int*)callback = 0;
        *(int*)((nint)callback + 4) = 0;
        return callback;
    }



    internal static unsafe void ReleaseCallback(BWThread.CThreadCallback* callback) {
    }




    /// <summary>
    /// Raises the flag at offset 0 and then polls every 1 ms. Nothing here lowers the value at
    /// offset 4, so the method returns only when other code brings it to zero.
    /// </summary>
    internal static unsafe void WaitForCallbackCompletion(BWThread.CThreadCallback* callback) {
        *(int*)callback = 1;
        while ((uint)(*(int*)((nint)callback + 4)) > 0u) {
            Sleep(1u);
        }

    }



    /// <summary>
    /// Copies data to Out and pads it to a multiple of 8 bytes. *padlen holds the capacity on entry
    /// and the padded length on exit.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ApplyBlockPadding(int nType, sbyte* In, uint datalen, sbyte* Out, uint* padlen) {
        // InLen & 7 (And 111)
        int remainder = (int)datalen & 7;
        bool result;
        // The check always needs room for a full extra block, even when no padding will be added.
        if ((uint)(*(int*)padlen) < (uint)((int)(datalen + 8u) - remainder)) {
            result = false;
        } else {
            // With 13 bytes, remainder is 5, so the padded length is 16 and 3 pad bytes follow.
            // Data that is already aligned returns true for any nType, with nothing added.
            if (remainder != 0) {
                *(int*)padlen = (int)datalen + 8 - remainder;
                memcpy(Out, In, datalen);
            } else {
                *(int*)padlen = (int)datalen;
                memcpy(Out, In, datalen);
                return true;
            }

            // Type 0 pads with zeros, and type 1 writes 0x80 followed by zeros. Type 2 repeats the
            // pad count, here 3 bytes of value 3.
            if (nType == 0) {
                memset((void*)((nint)Out + (int)datalen), 0, (uint)(8 - remainder));
            } else if (nType == 1) {
                memset((void*)((nint)Out + (int)datalen), 128, 1u);
                memset((void*)((nint)Out + (int)datalen + 1), 0, (uint)(7 - remainder));
            } else if (nType == 2) {
                // An unknown nType returns false after Out and *padlen have already been written.
                memset((void*)((nint)Out + (int)datalen), 8 - remainder, (uint)(8 - remainder));
            } else {
                return false;
            }

            result = true;
        }

        return result;
    }




    /// <summary>
    /// Spreads bits into one byte each, most significant bit first. For example, the byte 0xA0
    /// gives 1,0,1,0,0,0,0,0.
    /// </summary>
    internal static unsafe void UnpackBits(bool* Out, sbyte* In, int bits) {
        for (int index = 0; index < bits; index = index + 1) {
            *(sbyte*)((nint)Out + index) = (sbyte)(*(sbyte*)((nint)In + (index >> 3)) >> (7 - index & 7) & 1);
        }

    }



    /// <summary>
    /// XORs InB into InA in place, one bit-byte at a time.
    /// </summary>
    internal static unsafe void XorBits(bool* InA, bool* InB, int len) {
        for (int index = 0; index < len; index = index + 1) {
            *(sbyte*)((nint)InA + index) = (sbyte)(*(byte*)((nint)InA + index) ^ *(byte*)((nint)InB + index));
        }

    }



    /// <summary>
    /// Only bits/8 whole bytes are cleared first, so bits is expected to be a multiple of 8.
    /// </summary>
    internal static unsafe void PackBits(sbyte* Out, bool* In, int bits) {
        memset(Out, 0, (uint)(bits >> 3));
        for (int index = 0; index < bits; index = index + 1) {
            *(sbyte*)((nint)Out + (index >> 3)) = (sbyte)(*(sbyte*)((nint)Out + (index >> 3)) | *(byte*)((nint)In + index) << (7 - index & 7));
        }

    }



    /// <summary>
    /// Always returns 0. An empty source leaves strEncData empty.
    /// </summary>
    internal static unsafe int DesEncryptString(UTIL_DES* des, sbyte* pKey, basic_string* strSrcData, basic_string* strEncData) {
        StringClear(strEncData);
        sbyte* buffer;
        int srcLength = (int)StringSize(strSrcData);
        sbyte* hexBuffer;
        int encLength, result;
        if (srcLength == 0) {
            result = 0;
        } else {
            // The zeroed buffer is 16 bytes longer than the data, leaving dataEncrypt room to
            // write past srcLength.
            buffer = (sbyte*)AllocateBuffer((uint)(srcLength + 16));
            memset(buffer, 0, (uint)(srcLength + 16));
            memcpy(buffer, StringCStr(strSrcData), (uint)srcLength);
            encLength = dataEncrypt(buffer, srcLength, pKey, null, 8);
            // Two hex characters per encrypted byte plus a zero terminator. If dataEncrypt reports
            // 16 bytes, 33 are allocated and 32 hex characters result.
            hexBuffer = (sbyte*)AllocateBuffer((uint)(encLength * 2 + 1));
            memset(hexBuffer, 0, (uint)(encLength * 2 + 1));
            BytesToHex((byte*)buffer, (byte*)hexBuffer, encLength);
            StringAssign(strEncData, hexBuffer);
            FreeBuffer(buffer);
            FreeBuffer(hexBuffer);
            result = 0;
        }

        return result;
    }



    /// <summary>
    /// Returns 1 and an empty strData unless the hex text is non-empty and its length is a multiple
    /// of 8. Otherwise it returns 0.
    /// </summary>
    internal static unsafe int DesDecryptString(UTIL_DES* des, sbyte* pKey, basic_string* strSrcData, basic_string* strData) {
        StringClear(strData);
        int srcLength = (int)StringSize(strSrcData);
        sbyte* decoded, buffer;
        int result;
        if (srcLength == 0 || srcLength % 8 != 0) {
            result = 1;
        } else {
            buffer = (sbyte*)AllocateBuffer((uint)srcLength);
            memset(buffer, 0, (uint)srcLength);
            memcpy(buffer, StringCStr(strSrcData), (uint)srcLength);
            // The hex text decodes to half as many bytes, and the extra zeroed byte terminates the
            // result. For example, 32 characters give 16 bytes.
            decoded = (sbyte*)AllocateBuffer((uint)(srcLength / 2 + 1));
            memset(decoded, 0, (uint)(srcLength / 2 + 1));
            HexToBytes((byte*)buffer, (byte*)decoded, srcLength);
            int decLength = dataDecrypt(decoded, srcLength / 2, pKey, null, 8);
            // The result is taken as a zero-terminated string, so it ends at the first zero byte
            // in the decrypted data.
            StringAssign(strData, decoded);
            FreeBuffer(buffer);
            FreeBuffer(decoded);
            result = 0;
        }

        return result;
    }




    /// <summary>
    /// Builds target bit by bit. Bit i+1 of target takes source bit table[i], and positions are
    /// 1-based. If table[0] is 3, target bit 1 copies source bit 3.
    /// </summary>
    internal static unsafe void Selectbits(sbyte* source, sbyte* table, sbyte* target, sbyte count) {
        for (sbyte index = 0; index < count; index = (sbyte)(index + 1)) {
            Setbit(target, (sbyte)(index + 1), Getbit(source, *(sbyte*)((nint)table + index)));
        }

    }




    /// <summary>
    /// Position 1 is the top bit of byte 0. For pos 10, byteIndex is 1, shift is 6 and mask is
    /// 0x40.
    /// </summary>
    internal static unsafe void Setbit(sbyte* dataddr, sbyte pos, sbyte b0) {
        sbyte mask = 1;
        sbyte byteIndex = (sbyte)((pos - 1) / 8);
        sbyte shift = (sbyte)(7 - (pos - 1) % 8);
        mask = (sbyte)(mask << shift);
        if (b0 != 0) {
            *(sbyte*)((nint)dataddr + byteIndex) = (sbyte)(*(sbyte*)((nint)dataddr + byteIndex) | mask);
        } else {
            // The inverted mask clears only the chosen bit and leaves the other seven as they
            // were.
            mask = (sbyte)~mask;
            *(sbyte*)((nint)dataddr + byteIndex) = (sbyte)(*(sbyte*)((nint)dataddr + byteIndex) & mask);
        }

    }



    /// <summary>
    /// Uses the same 1-based, top-bit-first mapping as Setbit and returns 1 when the bit is set,
    /// otherwise 0.
    /// </summary>
    internal static unsafe sbyte Getbit(sbyte* dataddr, sbyte pos) {
        sbyte mask = 1;
        sbyte result, shift;
        sbyte byteIndex = (sbyte)((pos - 1) / 8);
        shift = (sbyte)(7 - (pos - 1) % 8);
        mask = (sbyte)(mask << shift);
        if ((*(sbyte*)((nint)dataddr + byteIndex) & mask) != 0) {
            result = 1;
        } else {
            result = 0;
        }

        return result;
    }
}
