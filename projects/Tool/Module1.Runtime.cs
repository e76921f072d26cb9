/*
 * Reproduces, in managed code over raw 32-bit pointer layouts, the runtime services the engine
 * code calls: heap allocation, narrow and wide strings, vectors, red-black trees and list nodes,
 * element copies and destruction, sort medians, stream-buffer pointer access, and Win32 heap, file
 * and timer calls. Every block comes from @new, which wraps AllocHGlobal, and goes back through
 * delete, so string, vector, tree and HeapAlloc storage all share one allocator. Structures are
 * reached by fixed byte offsets instead of typed fields, so each helper depends on the exact
 * layout named in its section comment. The string helpers take a character size cs (1 or 2) so
 * both string types share one path: StrGrow reallocates through StrCopy or shrinks through
 * StrTidy, and writers finish with StrEos to store the size and terminator. File handles are small
 * integers mapped to FileStreams in a dictionary guarded by a lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Mix.Tool.Win32.Graphics;

// The C/C++ runtime and the Win32 calls the engine code makes, over the 32-bit layouts it was
// written for: operator new/delete on the unmanaged heap, memmove, the basic_string, vector,
// list and tree operations, the stream buffer accessors, and the heap, file and timer calls.
public struct _LARGE_INTEGER
{
    /// <summary>
    /// The 64-bit counter value that QueryPerformanceCounter writes.
    /// </summary>
    public long QuadPart;
}

internal unsafe partial class Module1
{
    // ---- operator new / delete, memmove ----------------------------------------------------

    internal static unsafe void* @new(uint size)
    {
        // A zero size is raised to one byte, so even an empty request yields a distinct block that
        // delete can later free.
        return (void*)Marshal.AllocHGlobal((int)(size != 0u ? size : 1u));
    }

    internal static unsafe void delete(void* pointer)
    {
        // Null is ignored, which lets callers free a never-allocated pointer such as an empty
        // vector's first slot.
        if (pointer != null)
        {
            Marshal.FreeHGlobal((IntPtr)pointer);
        }
    }

    internal static unsafe void delete(int pointer)
    {
        delete((void*)pointer);
    }

    internal static unsafe void* memmove(void* dest, void* src, uint count)
    {
        // Buffer.MemoryCopy copies as if through a temporary when the ranges overlap, which is
        // what memmove semantics require.
        Buffer.MemoryCopy(src, dest, count, count);
        return dest;
    }

    // std::_Xbad_alloc: an allocation that cannot be made.
    internal static void fpq()
    {
        // Raised by callers when a requested size cannot be allocated.
        throw new OutOfMemoryException();
    }

    // The checked-iterator bookkeeping (_Orphan_all, _Swap_all) has no state in this build.
    internal static unsafe void fpn(std._Container_base0* container)
    {
    }

    /// <summary>
    /// Swapping two containers likewise needs no iterator bookkeeping.
    /// </summary>
    internal static unsafe void fqy(std._Container_base0* container, std._Container_base0* right)
    {
    }

    // ---- basic_string: text inline in a 16-byte buffer or behind the pointer at +0, size at +16,
    // capacity at +20. std.bb holds wchar_t (8 inline), std.bf holds char (16 inline). ----------

    static unsafe byte* StrPtr(void* s, int cs)
    {
        // The capacity at int [5] decides where the text lives: when it is at least 16/cs (16
        // chars or 8 wide chars), int [0] holds a heap pointer; below that the text sits inline at
        // s. For example, a narrow string with capacity 15 is inline, and one with capacity 31 is
        // on the heap.
        return (uint)((int*)s)[5] >= 16u / (uint)cs ? (byte*)((int*)s)[0] : (byte*)s;
    }

    static unsafe void StrEos(void* s, int cs, uint size)
    {
        ((int*)s)[4] = (int)size;
        // The terminator goes at size*cs bytes past the start, so a wide string with size 3 ends
        // at byte 6.
        byte* end = StrPtr(s, cs) + size * cs;
        if (cs == 2) *(char*)end = '\0'; else *end = 0;
    }

    static unsafe void StrTidy(void* s, int cs, bool built, uint newSize)
    {
        // The inline buffer holds 16/cs units, and one of them is reserved for the terminator.
        uint inline = 16u / (uint)cs;
        // When built is false the heap pointer is never read, so this path can turn raw,
        // uninitialised memory into an empty inline string.
        if (built && inline <= (uint)((int*)s)[5])
        {
            byte* heap = (byte*)((int*)s)[0];
            // The caller must keep newSize below the inline count, because the kept text is copied
            // into the 16-byte inline area before the heap block is freed.
            if (newSize != 0u)
            {
                memmove(s, heap, newSize * (uint)cs);
            }
            delete(heap);
        }
        ((int*)s)[5] = (int)(inline - 1u);
        // Capacity has been reset to inline-1, so StrEos now writes into the inline buffer.
        StrEos(s, cs, newSize);
    }

    // _Copy: moves the text to a larger heap block, growing by half when that is more.
    static unsafe void StrCopy(void* s, int cs, uint newSize, uint oldLength)
    {
        // Called only when the current capacity is smaller than newSize, so this always produces a
        // new heap block.
        uint capacity = (uint)((int*)s)[5];
        // ORing with inline-1 rounds the request up so its low bits are all set. For a narrow
        // string, 20 becomes 20|15 = 31.
        uint newCapacity = newSize | (16u / (uint)cs - 1u);
        // Growth by half replaces the rounded request when the old capacity is large enough. With
        // capacity 63 and newSize 64: 64|15 = 79, and 63/2 = 31 > 79/3 = 26, so the new capacity
        // is 63+31 = 94. With capacity 31 and newSize 32: 15 > 47/3 = 15 is false, so the capacity
        // stays 47.
        if (capacity / 2u > newCapacity / 3u)
        {
            newCapacity = capacity + capacity / 2u;
        }
        // The extra unit leaves room for the terminator beyond the capacity.
        byte* block = (byte*)@new((newCapacity + 1u) * (uint)cs);
        if (oldLength != 0u)
        {
            memmove(block, StrPtr(s, cs), oldLength * (uint)cs);
        }
        // The text is copied out before StrTidy, because StrTidy frees the old heap block. It also
        // leaves the string inline and empty, after which the pointer and capacity below are
        // overwritten.
        StrTidy(s, cs, true, 0u);
        ((int*)s)[0] = (int)block;
        ((int*)s)[5] = (int)newCapacity;
        // Only oldLength units survive. The caller writes the new text after this and stores the
        // final size itself.
        StrEos(s, cs, oldLength);
    }

    static unsafe bool StrGrow(void* s, int cs, uint newSize, bool trim)
    {
        // The current size is carried through a reallocation so the existing text is not lost.
        uint size = (uint)((int*)s)[4];
        if ((uint)((int*)s)[5] < newSize)
        {
            // Reallocation is only needed when newSize exceeds capacity. Otherwise the current
            // buffer already fits.
            StrCopy(s, cs, newSize, size);
        }
        else if (trim && newSize < 16u / (uint)cs)
        {
            // Trimming moves a short heap string back inline, keeping at most the smaller of
            // newSize and the current size.
            StrTidy(s, cs, true, newSize < size ? newSize : size);
        }
        else if (newSize == 0u)
        {
            StrEos(s, cs, 0u);
        }
        // A false result tells the caller there is nothing to copy. In that case the string has
        // already been emptied or left as it was.
        return newSize != 0u;
    }

    static unsafe void StrAssign(void* s, int cs, byte* text, uint count)
    {
        // The current text pointer is taken before any growth, so it can be tested for overlap
        // with the source.
        byte* own = StrPtr(s, cs);
        uint size = (uint)((int*)s)[4];
        // When the source lies inside this string's own text, the characters are shifted in place
        // rather than reallocated, since growing could free the very block being read.
        if (own <= text && text < own + size * cs)
        {
            // rest counts the units from the source position to the end. For example, with size 10
            // and text at unit 3, rest is 7 and count is clamped to 7.
            uint rest = size - (uint)(text - own) / (uint)cs;
            count = count < rest ? count : rest;
            memmove(own, text, count * (uint)cs);
            StrEos(s, cs, count);
        }
        else if (StrGrow(s, cs, count, false))
        {
            memmove(StrPtr(s, cs), text, count * (uint)cs);
            StrEos(s, cs, count);
        }
    }

    static unsafe void StrAssign(void* s, int cs, void* right, uint offset, uint count)
    {
        // The size of the other string is read at int [4], the same layout as this string.
        uint rightSize = (uint)((int*)right)[4];
        // An offset equal to the size is allowed and yields an empty assignment. Only an offset
        // past the end throws.
        if (rightSize < offset)
        {
            throw new ArgumentOutOfRangeException("offset");
        }
        // count is clamped to what remains after offset, so uint.MaxValue means "to the end".
        uint num = rightSize - offset < count ? rightSize - offset : count;
        StrAssign(s, cs, StrPtr(right, cs) + offset * cs, num);
    }

    static unsafe void StrAppend(void* s, int cs, byte* text, uint count)
    {
        // Both the size and the text start are read before StrGrow, because growth can move the
        // text.
        uint size = (uint)((int*)s)[4];
        byte* own = StrPtr(s, cs);
        // inside is a byte offset into this string's own text, or -1 when the source lies
        // elsewhere. Keeping an offset instead of a pointer lets the source be found again after
        // reallocation.
        long inside = own <= text && text < own + size * cs ? text - own : -1;
        // A self-append may not read past the current end. For example, appending 10 units from
        // unit 6 of a 8-unit string copies only 2.
        if (inside >= 0 && count > size - inside / cs)
        {
            count = size - (uint)(inside / cs);
        }
        // With a zero count nothing is touched, so the string keeps its size and terminator.
        if (count != 0u && StrGrow(s, cs, size + count, false))
        {
            // The start is read again because StrGrow may have moved the text to a new block.
            own = StrPtr(s, cs);
            // Appended text lands at the old end, size*cs bytes in. A self-source is re-based on
            // the new block using its saved offset.
            memmove(own + size * cs, inside >= 0 ? own + inside : text, count * (uint)cs);
            StrEos(s, cs, size + count);
        }
    }

    static unsafe int StrCompare(void* s, int cs, uint offset, uint n0, byte* text, uint count)
    {
        // offset may equal size and compare an empty slice. Larger values throw.
        uint size = (uint)((int*)s)[4];
        if (size < offset)
        {
            throw new ArgumentOutOfRangeException("offset");
        }
        if (size - offset < n0)
        {
            n0 = size - offset;
        }
        byte* own = StrPtr(s, cs) + offset * cs;
        // Code units are compared as unsigned values up to the shorter length.
        uint n = n0 < count ? n0 : count;
        for (uint i = 0u; i < n; i++)
        {
            uint l = cs == 2 ? ((ushort*)own)[i] : own[i];
            uint r = cs == 2 ? ((ushort*)text)[i] : text[i];
            if (l != r)
            {
                return l < r ? -1 : 1;
            }
        }
        // On equal prefixes the shorter side orders first. Comparing "ab" (n0 2) with "abc" (count
        // 3) returns -1.
        return n0 < count ? -1 : (n0 == count ? 0 : 1);
    }

    // wstring::_Tidy(built, newsize)
    internal static unsafe void cdt(std.bb* str, [MarshalAs(UnmanagedType.U1)] bool built, uint newSize)
    {
        StrTidy(str, 2, built, newSize);
    }

    // string::_Tidy(built, newsize)
    internal static unsafe void cgh(std.bf* str, [MarshalAs(UnmanagedType.U1)] bool built, uint newSize)
    {
        StrTidy(str, 1, built, newSize);
    }

    // wstring::_Grow(newsize, trim)
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cej(std.bb* str, uint newSize, [MarshalAs(UnmanagedType.U1)] bool trim)
    {
        return StrGrow(str, 2, newSize, trim);
    }

    // wstring::assign(ptr, count)
    internal static unsafe std.bb* ceh(std.bb* str, char* _Ptr, uint count)
    {
        StrAssign(str, 2, (byte*)_Ptr, count);
        return str;
    }

    // wstring::assign(right, offset, count)
    internal static unsafe std.bb* ceh(std.bb* str, std.bb* _Right, uint offset, uint count)
    {
        StrAssign(str, 2, _Right, offset, count);
        return str;
    }

    // string::assign(right, offset, count)
    internal static unsafe std.bf* cgf(std.bf* str, std.bf* _Right, uint offset, uint count)
    {
        StrAssign(str, 1, _Right, offset, count);
        return str;
    }

    // string::assign(ptr, count)
    internal static unsafe std.bf* cgf(std.bf* str, sbyte* _Ptr, uint count)
    {
        StrAssign(str, 1, (byte*)_Ptr, count);
        return str;
    }

    // wstring::append(ptr, count)
    internal static unsafe std.bb* cgj(std.bb* str, char* _Ptr, uint count)
    {
        StrAppend(str, 2, (byte*)_Ptr, count);
        return str;
    }

    // wstring::append(count, ch)
    internal static unsafe std.bb* cgj(std.bb* str, uint count, [MarshalAs(UnmanagedType.U2)] char ch)
    {
        // The size is read at byte offset 16 directly, the same slot StrPtr's callers use as int
        // [4].
        uint size = (uint)(*(int*)((nint)str + 16));
        // Growth runs before cgk is handed the old size and count, and StrEos then records the
        // longer size and terminator.
        if (count != 0u && StrGrow(str, 2, size + count, false))
        {
            cgk(str, size, count, ch);
            StrEos(str, 2, size + count);
        }
        return str;
    }

    // wstring::compare(offset, n0, ptr, count)
    internal static unsafe int dli(std.bb* str, uint offset, uint n0, char* _Ptr, uint count)
    {
        return StrCompare(str, 2, offset, n0, (byte*)_Ptr, count);
    }

    // string::compare(offset, n0, ptr, count)
    internal static unsafe int ctk(std.bf* str, uint offset, uint n0, sbyte* _Ptr, uint count)
    {
        return StrCompare(str, 1, offset, n0, (byte*)_Ptr, count);
    }

    // ---- vector {first, last, end} ----------------------------------------------------------

    // vector::_Reserve(count): grows the storage by half, or to size + count when that is more.
    // The elements are moved bitwise, which is how the engine's element types relocate.
    static unsafe void VectorReserve(void* vector, uint count, uint elementSize)
    {
        // v[0], v[1] and v[2] are the first, last and end-of-storage pointers, so size and
        // capacity are byte distances divided by the element size.
        int* v = (int*)vector;
        uint size = (uint)(v[1] - v[0]) / elementSize;
        uint capacity = (uint)(v[2] - v[0]) / elementSize;
        // Nothing happens when the extra count already fits, so repeated reserves of small amounts
        // do not reallocate.
        if (size + count <= capacity)
        {
            return;
        }
        // For example, with capacity 10 and size 10, a count of 1 grows to 15, while a count of 20
        // grows to 30 because 15 < 30.
        uint grown = capacity + capacity / 2u;
        if (grown < size + count)
        {
            grown = size + count;
        }
        byte* block = (byte*)@new(grown * elementSize);
        if (size != 0u)
        {
            // The elements are copied bitwise into the new block. None of them is copy-constructed
            // or destroyed.
            memmove(block, (void*)v[0], size * elementSize);
        }
        // delete ignores a null first pointer, so an empty vector that was never allocated goes
        // straight to the new block.
        delete(v[0]);
        v[0] = (int)block;
        v[1] = (int)(block + size * elementSize);
        // The end pointer marks the full grown capacity, so later reserves measure free room from
        // it.
        v[2] = (int)(block + grown * elementSize);
    }

    /// <summary>
    /// Each wrapper only fixes the element size for its vector type: 24 for this one, 4 for the
    /// pointer and int vectors, 16, 48 or 88 for the struct vectors.
    /// </summary>
    internal static unsafe void cea(std.bg* vector, uint count) { VectorReserve(vector, count, 24u); }
    internal static unsafe void cka(std.eu* vector, uint count) { VectorReserve(vector, count, 4u); }
    internal static unsafe void cou(std.fv* vector, uint count) { VectorReserve(vector, count, 4u); }
    internal static unsafe void duz(std.re* vector, uint count) { VectorReserve(vector, count, 4u); }
    internal static unsafe void dxp(std.rm* vector, uint count) { VectorReserve(vector, count, 4u); }
    internal static unsafe void dzo(std.sc* vector, uint count) { VectorReserve(vector, count, 4u); }
    internal static unsafe void efp(std.ub* vector, uint count) { VectorReserve(vector, count, 4u); }
    internal static unsafe void enf(std.wl* vector, uint count) { VectorReserve(vector, count, 4u); }
    internal static unsafe void enh(std.wn* vector, uint count) { VectorReserve(vector, count, 4u); }
    internal static unsafe void esi(std.cr* vector, uint count) { VectorReserve(vector, count, 4u); }
    internal static unsafe void esl(std.yt* vector, uint count) { VectorReserve(vector, count, 4u); }
    internal static unsafe void esp(std.es* vector, uint count) { VectorReserve(vector, count, 16u); }
    internal static unsafe void ewz(std.uo* vector, uint count) { VectorReserve(vector, count, 88u); }
    internal static unsafe void dnn(std.cs* vector, int count) { VectorReserve(vector, (uint)count, 4u); }

    // vector<unsigned char>::resize(count): new bytes are zero.
    internal static unsafe void cnc(std.fp* vector, uint count)
    {
        // The size is measured in bytes, which equals the element count for unsigned char.
        int* v = (int*)vector;
        uint size = (uint)(v[1] - v[0]);
        if (size < count)
        {
            // Reserving the difference means only the missing tail may force a reallocation.
            VectorReserve(vector, count - size, 1u);
            // v[1] is read again after the reserve, because the storage may have moved. Only the
            // new tail is zeroed.
            ZeroMemory((void*)v[1], count - size);
        }
        // When shrinking, only the last pointer moves, so the bytes past it stay in the block.
        v[1] = v[0] + (int)count;
    }

    // vector<POLYGON>::_Assign(first, last) into a vector already emptied by its caller.
    internal static unsafe void eys(std.es* vector, std.yv _First, std.yv _Last, std.forward_iterator_tag tag)
    {
        // The iterators hold a single POLYGON pointer, which is read straight out of each iterator
        // struct.
        POLYGON* first = *(POLYGON**)&_First;
        POLYGON* last = *(POLYGON**)&_Last;
        // POLYGON elements are 16 bytes, so 64 bytes between the iterators means 4 polygons.
        uint count = (uint)((byte*)last - (byte*)first) / 16u;
        // Because the vector is empty, reserving count gives room for every element before they
        // are copied in place.
        VectorReserve(vector, count, 16u);
        *(int*)((nint)vector + 4) = (int)UninitializedCopyPolygons(first, last, *(POLYGON**)vector, null);
    }

    // vector<VERTEX> copy constructor.
    internal static unsafe void etc(std.ev* vector, std.ev* right)
    {
        // The three pointers are zeroed first so VectorReserve sees an empty vector and does not
        // free anything.
        int* v = (int*)vector;
        v[0] = v[1] = v[2] = 0;
        uint bytes = (uint)(*(int*)((nint)right + 4) - *(int*)right);
        if (bytes != 0u)
        {
            // VERTEX elements are 80 bytes and are copied bitwise as one block.
            VectorReserve(vector, bytes / 80u, 80u);
            memmove((void*)v[0], (void*)*(int*)right, bytes);
            v[1] = v[0] + (int)bytes;
        }
    }

    // ---- list and tree head nodes; tree nodes are left@0, parent@4, right@8, color@12 (red 0,
    // black 1), isnil@13, value@16 ------------------------------------------------------------

    // _Buyheadnode: an empty tree's head links to itself and is marked nil.
    static unsafe void* TreeHead()
    {
        // The head is only 16 bytes: three links plus the color and isnil flags, with no value
        // part.
        int* head = (int*)@new(16u);
        // All three links point back to the head, so both the root and the extreme-node links mean
        // "empty".
        head[0] = head[1] = head[2] = (int)head;
        ((byte*)head)[12] = 1;
        ((byte*)head)[13] = 1;
        // The tree argument of the typed wrappers below is never used. Each call returns a new
        // head.
        return head;
    }

    // _Buynode0(next, prev): a list node whose links default to itself.
    static unsafe void* ListNode(int next, int prev)
    {
        // A list node is just next and prev links, 8 bytes in all.
        int* node = (int*)@new(8u);
        // A zero next makes both links self-referential, and then prev is ignored. This is how an
        // empty list's sentinel is made.
        node[0] = next != 0 ? next : (int)node;
        node[1] = next != 0 ? prev : (int)node;
        return node;
    }

    /// <summary>
    /// Each wrapper casts the shared head or node builder to its container's node type.
    /// </summary>
    internal static unsafe int csf(std.cv* tree) { return (int)TreeHead(); }
    internal static unsafe std.ng* diq(std.ng* tree) { return (std.ng*)TreeHead(); }
    internal static unsafe std.nj* dis(std.nj* tree) { return (std.nj*)TreeHead(); }
    internal static unsafe std.nn* dit(std.nn* tree) { return (std.nn*)TreeHead(); }
    internal static unsafe std.oa* diu(std.oa* tree) { return (std.oa*)TreeHead(); }
    internal static unsafe std.od* div(std.od* tree) { return (std.od*)TreeHead(); }
    internal static unsafe std.xa* eou(std.xb* tree) { return (std.xa*)TreeHead(); }
    internal static unsafe std.xk* eov(std.xl* tree) { return (std.xk*)TreeHead(); }
    internal static unsafe std.mu* die(std.ms* list, int next, std.mu* prev) { return (std.mu*)ListNode(next, (int)prev); }
    internal static unsafe std.my* dif(std.mw* list, int next, std.my* prev) { return (std.my*)ListNode(next, (int)prev); }
    internal static unsafe std.nc* dig(std.na* list, int next, std.nc* prev) { return (std.nc*)ListNode(next, (int)prev); }
    internal static unsafe int ffz(std.acn* list, int next, int prev) { return (int)ListNode(next, prev); }

    // _Buynode(value) for the map<unsigned int, MEP_MTL_VS_WORK> (80-byte nodes).
    internal static unsafe std.nz* djo(std.mf* tree, std.kh* value)
    {
        // The key and its MEP_MTL_VS_WORK value start at node offset 16. The node's links are set
        // by TreeNode before the value is built.
        std.nz* node = (std.nz*)TreeNode(tree, 80u);
        // dix receives the node's value slot, the key at value+0 and the work at value+4.
        dix((std.kh*)((nint)node + 16), (uint*)value, (Manager.MEP_MTL_VS_WORK*)((nint)value + 4));
        return node;
    }

    // _Buynode(value) for the map<unsigned int, SHADER_MACRO> (68-byte nodes).
    internal static unsafe std.oc* djq(std.mg* tree, std.ki* value)
    {
        // The unsigned key is copied to node+16, and the SHADER_MACRO follows it at node+20.
        std.oc* node = (std.oc*)TreeNode(tree, 68u);
        *(int*)((nint)node + 16) = *(int*)value;
        // The macro's strings are deep-copied, so the node owns its own text blocks.
        ShaderMacroCopy((byte*)node + 20, (byte*)value + 4);
        return node;
    }

    static unsafe void* TreeNode(void* tree, uint size)
    {
        // size includes the 16 link and flag bytes plus the value starting at +16.
        int* node = (int*)@new(size);
        // Every link starts at the tree's head, which serves as the nil node.
        int head = *(int*)tree;
        // Color 0 (red) and isnil 0 are set next, as a new node enters red-black insertion.
        node[0] = node[1] = node[2] = head;
        ((byte*)node)[12] = 0;
        ((byte*)node)[13] = 0;
        return node;
    }

    // _Insert_nohint: links the node under the unsigned key at value+0 unless the key is there
    // already; the result is {iterator, inserted}.
    internal static unsafe void djp(std.lh* tree, std.ov* result, [MarshalAs(UnmanagedType.U1)] bool leftish, std.lm* value, std.nz* node)
    {
        // kind 1 tells TreeInsert to destroy a rejected node as a MEP_MTL_VS_WORK. leftish and
        // value are not used.
        TreeInsert(tree, result, node, (byte)1);
    }

    /// <summary>
    /// kind 0 destroys a rejected node's value as a SHADER_MACRO.
    /// </summary>
    internal static unsafe void djr(std.lj* tree, std.ow* result, [MarshalAs(UnmanagedType.U1)] bool leftish, std.lo* value, std.oc* node)
    {
        TreeInsert(tree, result, node, (byte)0);
    }

    static unsafe void TreeInsert(void* tree, void* result, void* newNode, byte kind)
    {
        // The head pointer is at tree+0 and the element count at tree+4. The head's +4 link is the
        // root.
        byte* head = (byte*)*(int*)tree;
        byte* node = (byte*)newNode;
        // Ordering uses only the unsigned key at node+16, compared with <.
        uint key = *(uint*)(node + 16);
        byte* parent = head;
        byte* at = *(byte**)(head + 4);
        bool left = true;
        // The descent stops on a nil link (isnil set), which is the head itself.
        while (at[13] == 0)
        {
            parent = at;
            uint atKey = *(uint*)(at + 16);
            // Equal keys are rejected, so each key appears at most once.
            if (key == atKey)
            {
                // The rejected node's value is destroyed and the node freed, and the result holds
                // the existing node with inserted=0. The caller must not use the node after this.
                if (kind == 1) cxh((Manager.MEP_MTL_VS_WORK*)(node + 20)); else dlc((Manager.SHADER_MACRO*)(node + 20), 0);
                delete(node);
                *(int*)result = (int)at;
                *((byte*)result + 4) = 0;
                return;
            }
            // Smaller keys go left and larger ones go right.
            left = key < atKey;
            at = *(byte**)(at + (left ? 0 : 8));
        }
        *(int*)(node + 4) = (int)parent;
        // Inserting into an empty tree makes the node the root, the leftmost and the rightmost at
        // once.
        if (parent == head)
        {
            *(int*)(head + 4) = (int)node;
            *(int*)head = (int)node;
            *(int*)(head + 8) = (int)node;
        }
        else if (left)
        {
            *(int*)parent = (int)node;
            // A left child of the leftmost node becomes the new leftmost, kept at head+0 for
            // begin().
            if (parent == *(byte**)head) *(int*)head = (int)node;
        }
        else
        {
            *(int*)(parent + 8) = (int)node;
            // A right child of the rightmost node becomes the new rightmost, kept at head+8.
            if (parent == *(byte**)(head + 8)) *(int*)(head + 8) = (int)node;
        }
        *(int*)((nint)tree + 4) += 1;
        // Rebalancing runs while x's parent is red (color 0). The head is black, so the loop ends
        // at the root.
        for (byte* x = node; (*(byte**)(x + 4))[12] == 0;)
        {
            byte* p = *(byte**)(x + 4);
            byte* g = *(byte**)(p + 4);
            bool pLeft = p == *(byte**)g;
            byte* uncle = *(byte**)(g + (pLeft ? 8 : 0));
            // A red uncle only needs recoloring: parent and uncle turn black, the grandparent
            // turns red, and the check moves up two levels.
            if (uncle[12] == 0)
            {
                p[12] = 1;
                uncle[12] = 1;
                g[12] = 0;
                x = g;
                continue;
            }
            // When x is an inner grandchild, a rotation at the parent first makes it an outer one,
            // so the single rotation below restores balance.
            if (x == *(byte**)(p + (pLeft ? 8 : 0)))
            {
                x = p;
                TreeRotate(head, x, pLeft);
                p = *(byte**)(x + 4);
            }
            // The parent turns black and the grandparent red, and a rotation at the grandparent
            // ends the loop, because the new subtree root is black.
            p[12] = 1;
            g[12] = 0;
            TreeRotate(head, g, !pLeft);
        }
        (*(byte**)(head + 4))[12] = 1;
        *(int*)result = (int)node;
        *((byte*)result + 4) = 1;
    }

    // Left rotation when toLeft, else right rotation, around node x.
    static unsafe void TreeRotate(byte* head, byte* x, bool toLeft)
    {
        // near is the child that rises (the right child for a left rotation) and far is the
        // opposite side.
        int near = toLeft ? 8 : 0, far = toLeft ? 0 : 8;
        // y must be a real node. Rotations are only requested where that child exists.
        byte* y = *(byte**)(x + near);
        *(int*)(x + near) = *(int*)(y + far);
        // Nil links point at the head, and the head's parent link holds the root, so it must not
        // be overwritten.
        if ((*(byte**)(y + far))[13] == 0)
        {
            *(int*)(*(byte**)(y + far) + 4) = (int)x;
        }
        // y takes x's place under x's old parent, or becomes the root when x was the root.
        byte* parent = *(byte**)(x + 4);
        *(int*)(y + 4) = (int)parent;
        // The root is recognised through head+4, and otherwise by which child slot of the parent
        // held x.
        if (x == *(byte**)(head + 4)) *(int*)(head + 4) = (int)y;
        else if (x == *(byte**)parent) *(int*)parent = (int)y;
        else *(int*)(parent + 8) = (int)y;
        *(int*)(y + far) = (int)x;
        *(int*)(x + 4) = (int)y;
    }

    // ---- element copies, destruction and algorithm pieces -------------------------------------

    // SHADER_MACRO: two narrow strings (name, definition).
    static unsafe void ShaderMacroCopy(byte* target, byte* source)
    {
        // The two strings are 24 bytes apart: a 16-byte buffer, then size and capacity.
        for (int i = 0; i < 48; i += 24)
        {
            *(int*)(target + i + 16) = 0;
            *(int*)(target + i + 20) = 0;
            // Zeroing size and capacity and tidying with built=false turns the raw target memory
            // into an empty inline string without reading it.
            cgh((std.bf*)(target + i), false, 0u);
            // Assigning from offset 0 with uint.MaxValue copies the whole source string.
            cgf((std.bf*)(target + i), (std.bf*)(source + i), 0u, uint.MaxValue);
        }
    }

    /// <summary>
    /// flags is not used. Both strings are tidied whatever it holds.
    /// </summary>
    internal static unsafe void dlc(Manager.SHADER_MACRO* macro, int flags)
    {
        // Tidying with built=true frees each string's heap block if it has one.
        cgh((std.bf*)((nint)macro + 24), true, 0u);
        cgh((std.bf*)macro, true, 0u);
    }

    // pair<const unsigned int, SHADER_MACRO> destructor.
    internal static unsafe void dks(std.lo* pair, int flags)
    {
        dlc((Manager.SHADER_MACRO*)((nint)pair + 4), flags);
    }

    // MEP_MTL_VS_WORK: the vertex shader flags and the macros they define (60 bytes).
    internal static unsafe void cxg(Manager.MEP_MTL_VS_WORK* work, Manager.MEP_MTL_VS_WORK* right)
    {
        // The first 48 bytes are plain flag data and are copied bitwise. Only the macro vector
        // needs a deep copy.
        memmove(work, right, 48u);
        // The new vector is zeroed first, so VectorReserve starts from empty and frees nothing.
        int* v = (int*)((nint)work + 48);
        v[0] = v[1] = v[2] = 0;
        int* r = (int*)((nint)right + 48);
        // Each SHADER_MACRO element is 48 bytes: two 24-byte strings.
        uint count = (uint)(r[1] - r[0]) / 48u;
        // All storage is reserved before the loop, so the element addresses stay fixed while the
        // strings are built.
        VectorReserve(v, count, 48u);
        for (uint i = 0u; i < count; i++)
        {
            ShaderMacroCopy((byte*)v[0] + i * 48u, (byte*)r[0] + i * 48u);
        }
        v[1] = v[0] + (int)(count * 48u);
    }

    internal static unsafe void cxh(Manager.MEP_MTL_VS_WORK* work)
    {
        // Only the macro vector at +48 owns storage. The 48 leading bytes need no release.
        dex((std.kn*)((nint)work + 48));
    }

    // O_MATERIAL_BLOCK (88 bytes): the block's fields and, at +76, the vector of its face indices.
    internal static unsafe void eup(OptimizeMesh.O_MATERIAL_BLOCK* block, OptimizeMesh.O_MATERIAL_BLOCK* right)
    {
        // The 76 leading bytes are copied bitwise, and the face-index vector is then rebuilt with
        // its own block.
        memmove(block, right, 76u);
        int* v = (int*)((nint)block + 76);
        int* r = (int*)((nint)right + 76);
        v[0] = v[1] = v[2] = 0;
        // The byte count is divided by 4 because the indices are 4-byte elements.
        uint bytes = (uint)(r[1] - r[0]);
        // Reserving on a zeroed vector allocates exactly the needed size. An empty source
        // allocates one byte.
        VectorReserve(v, bytes / 4u, 4u);
        memmove((void*)v[0], (void*)r[0], bytes);
        v[1] = v[0] + (int)bytes;
    }

    internal static unsafe void euq(OptimizeMesh.O_MATERIAL_BLOCK* block)
    {
        // The three pointers are zeroed after freeing, so destroying the same block again only
        // frees null.
        delete(*(int*)((nint)block + 76));
        *(int*)((nint)block + 76) = *(int*)((nint)block + 80) = *(int*)((nint)block + 84) = 0;
    }

    // std::exception destructor: the exceptions of this runtime carry no storage.
    internal static unsafe void frm(std.exception* e)
    {
    }

    // _Uninit_copy for elements that own storage: BASE_SHAPE starts with its name string.
    internal static unsafe BASE_SHAPE* egs(BASE_SHAPE* first, BASE_SHAPE* last, BASE_SHAPE* dest, std.uj* al, void* unused, std._Nonscalar_ptr_iterator_tag tag)
    {
        // Each BASE_SHAPE is 84 bytes: a 24-byte wide string followed by 60 bytes of plain data.
        for (; first != last; first = (BASE_SHAPE*)((byte*)first + 84), dest = (BASE_SHAPE*)((byte*)dest + 84))
        {
            // The plain tail is copied bitwise. The string at +0 is handed to cdu and then cfl
            // with the source string.
            memmove((byte*)dest + 24, (byte*)first + 24, 60u);
            cdu((std.bb*)dest);
            cfl((std.bb*)dest, (std.bb*)first);
        }
        return dest;
    }

    internal static unsafe POLYGON* etj(POLYGON* first, POLYGON* last, POLYGON* dest, std.za* al, void* unused, std._Nonscalar_ptr_iterator_tag tag)
    {
        // Each 16-byte POLYGON is copy-constructed in turn. The returned pointer is one past the
        // last element built.
        for (; first != last; first = (POLYGON*)((byte*)first + 16), dest = (POLYGON*)((byte*)dest + 16))
        {
            PolygonCopyConstruct(dest, first);
        }
        return dest;
    }

    internal static unsafe VERTEX* eti(VERTEX* first, VERTEX* last, VERTEX* dest, std.ez* al, std._Nonscalar_ptr_iterator_tag tag)
    {
        // VERTEX holds no owned storage, so the whole range is copied at once and the end of the
        // destination is returned.
        uint bytes = (uint)((byte*)last - (byte*)first);
        return (VERTEX*)((byte*)memmove(dest, first, bytes) + bytes);
    }

    internal static unsafe D3DXVECTOR3* cwm(D3DXVECTOR3* first, D3DXVECTOR3* last, D3DXVECTOR3* dest, std.ih* al, int unused, std._Nonscalar_ptr_iterator_tag tag)
    {
        uint bytes = (uint)((byte*)last - (byte*)first);
        return (D3DXVECTOR3*)((byte*)memmove(dest, first, bytes) + bytes);
    }

    // iter_swap of two polygons (the int and the vertex vector move together).
    internal static unsafe void etp(POLYGON* left, POLYGON* right)
    {
        // A POLYGON is exactly 16 bytes, so two 8-byte moves swap it completely, vector pointers
        // included, without copying or freeing the vertices.
        long* l = (long*)left;
        long* r = (long*)right;
        long t0 = l[0], t1 = l[1];
        l[0] = r[0];
        l[1] = r[1];
        r[0] = t0;
        r[1] = t1;
    }

    // _Rotate by cycles over 12-byte vectors, as RotatePolygonsByCycles does for polygons.
    internal static unsafe void egu(D3DXVECTOR3* first, D3DXVECTOR3* middle, D3DXVECTOR3* last, int* distanceTag, D3DXVECTOR3* valueTag)
    {
        // shift is the number of elements ahead of middle. After the rotation, [middle, last)
        // comes first.
        int shift = (int)(middle - first);
        int count = (int)(last - first);
        // Euclid's algorithm leaves gcd(count, shift) in factor. This is the number of independent
        // cycles. For example, count 6 and shift 2 give 2 cycles of 3 elements.
        int factor = count, divisor = shift;
        while (divisor != 0)
        {
            int rest = factor % divisor;
            factor = divisor;
            divisor = rest;
        }
        // When the gcd equals count, for a shift of 0 or a shift equal to count, the range is
        // already in place and no cycle runs.
        for (int start = factor; start-- > 0 && factor < count;)
        {
            D3DXVECTOR3* hole = first + start;
            D3DXVECTOR3* next = hole + shift;
            // Each cycle swaps forward by shift, wrapping past last, until it returns to its
            // start. With 3 elements and shift 1, [a,b,c] becomes [b,c,a].
            while (next != first + start)
            {
                D3DXVECTOR3 value = *hole;
                *hole = *next;
                *next = value;
                hole = next;
                // Wrapping subtracts the remaining distance to last from shift, measured from
                // first.
                next = last - next > shift ? next + shift : first + (shift - (last - next));
            }
        }
    }

    // _Med3: orders three elements by the element type's sort predicate.
    static unsafe void Med3(byte* first, byte* mid, byte* last, int size, Func<IntPtr, IntPtr, bool> less)
    {
        // After the three compare-and-swaps, first, mid and last are in order under less. The
        // median ends up at mid.
        if (less((IntPtr)mid, (IntPtr)first)) SwapBytes(mid, first, size);
        if (less((IntPtr)last, (IntPtr)mid))
        {
            SwapBytes(last, mid, size);
            if (less((IntPtr)mid, (IntPtr)first)) SwapBytes(mid, first, size);
        }
    }

    /// <summary>
    /// Element bytes are swapped one at a time, so any element size works without knowing its type.
    /// </summary>
    static unsafe void SwapBytes(byte* a, byte* b, int size)
    {
        for (int i = 0; i < size; i++)
        {
            byte t = a[i];
            a[i] = b[i];
            b[i] = t;
        }
    }

    // Skin weights sort heaviest first (the weight is the float at +4).
    internal static unsafe void ctg(WEIGHT* first, WEIGHT* mid, WEIGHT* last, WEIGHT pred)
    {
        // The comparison uses >, so a larger weight counts as "less" and sorts first.
        Med3((byte*)first, (byte*)mid, (byte*)last, 8, (l, r) => *(float*)((byte*)l + 4) > *(float*)((byte*)r + 4));
    }

    // Bone polygon groups and subsets sort by their leading unsigned key.
    internal static unsafe void fal(OptimizeMesh.O_BONE_POLYGON_INFO* first, OptimizeMesh.O_BONE_POLYGON_INFO* mid, OptimizeMesh.O_BONE_POLYGON_INFO* last, OptimizeMesh.O_BONE_POLYGON_INFO pred)
    {
        Med3((byte*)first, (byte*)mid, (byte*)last, 12, (l, r) => *(uint*)l < *(uint*)r);
    }

    internal static unsafe void fan(OptimizeMesh.O_BONE_POLYGON* first, OptimizeMesh.O_BONE_POLYGON* mid, OptimizeMesh.O_BONE_POLYGON* last, OptimizeMesh.O_BONE_POLYGON pred)
    {
        // The address of the pred copy is taken here. The lambda only runs inside Med3, while this
        // frame is still alive.
        IntPtr self = (IntPtr)(&pred);
        Med3((byte*)first, (byte*)mid, (byte*)last, 56, (l, r) => BonePolygonLess((OptimizeMesh.O_BONE_POLYGON*)self, (OptimizeMesh.O_BONE_POLYGON*)l, (OptimizeMesh.O_BONE_POLYGON*)r));
    }

    internal static unsafe void fgu(OPACITY_SUBSET* first, OPACITY_SUBSET* mid, OPACITY_SUBSET* last, OPACITY_SUBSET pred)
    {
        Med3((byte*)first, (byte*)mid, (byte*)last, 76, (l, r) => *(uint*)l < *(uint*)r);
    }

    internal static unsafe void fgw(TRANSPARENCY_SUBSET* first, TRANSPARENCY_SUBSET* mid, TRANSPARENCY_SUBSET* last, TRANSPARENCY_SUBSET pred)
    {
        Med3((byte*)first, (byte*)mid, (byte*)last, 88, (l, r) => *(uint*)l < *(uint*)r);
    }

    // ---- stream buffers: vtable@0, then the get/put areas reached through the pointers at
    // +12 (first), +28 (next), +44 (count) for get and +16, +32, +48 for put ------------------

    static unsafe byte** BufSlot(void* buffer, int offset)
    {
        // The slot at offset holds a pointer to the real field, so every accessor goes through two
        // reads.
        return (byte**)*(int*)((nint)buffer + offset);
    }

    internal static unsafe char* fvd(std.mh* buffer) { return (char*)*BufSlot(buffer, 12); }
    internal static unsafe char* fvv(std.mh* buffer) { return (char*)*BufSlot(buffer, 28); }
    /// <summary>
    /// The end of the get area is next plus the remaining count. The char* arithmetic scales that
    /// count to 2-byte units.
    /// </summary>
    internal static unsafe char* fvf(std.mh* buffer) { return (char*)*BufSlot(buffer, 28) + *(int*)BufSlot(buffer, 44); }
    internal static unsafe char* fvx(std.mh* buffer) { return (char*)*BufSlot(buffer, 32); }
    internal static unsafe char* fvh(std.mh* buffer) { return (char*)*BufSlot(buffer, 32) + *(int*)BufSlot(buffer, 48); }

    /// <summary>
    /// gbump: the count drops by count characters, while the byte pointer moves by count*2 bytes.
    /// </summary>
    internal static unsafe void fvu(std.mh* buffer, int count)
    {
        *(int*)BufSlot(buffer, 44) -= count;
        *BufSlot(buffer, 28) += count * 2;
    }

    /// <summary>
    /// The remaining get count is the distance from next to last in wide characters.
    /// </summary>
    internal static unsafe void fvg(std.mh* buffer, char* first, char* next, int last)
    {
        *BufSlot(buffer, 12) = (byte*)first;
        *BufSlot(buffer, 28) = (byte*)next;
        *(int*)BufSlot(buffer, 44) = (int)((last - (int)next) / 2);
    }

    /// <summary>
    /// An overload for integer addresses that only casts and delegates.
    /// </summary>
    internal static unsafe void fvg(std.mh* buffer, int first, int next, int last)
    {
        fvg(buffer, (char*)first, (char*)next, last);
    }

    /// <summary>
    /// setp: the put area's first and next both start at first, and the free count is the width in
    /// wide characters.
    /// </summary>
    internal static unsafe void fvi(std.mh* buffer, int first, int last)
    {
        *BufSlot(buffer, 16) = (byte*)first;
        *BufSlot(buffer, 32) = (byte*)first;
        *(int*)BufSlot(buffer, 48) = (last - first) / 2;
    }

    /// <summary>
    /// The narrow-buffer accessors read the same slot offsets, but their counts are in bytes rather
    /// than in halves.
    /// </summary>
    internal static unsafe sbyte* fqp(std.hd* buffer) { return (sbyte*)*BufSlot(buffer, 12); }
    internal static unsafe sbyte* fqr(std.hd* buffer) { return (sbyte*)*BufSlot(buffer, 28) + *(int*)BufSlot(buffer, 44); }
    internal static unsafe sbyte* frd(std.hd* buffer) { return (sbyte*)*BufSlot(buffer, 32); }
    internal static unsafe sbyte* fqt(std.hd* buffer) { return (sbyte*)*BufSlot(buffer, 32) + *(int*)BufSlot(buffer, 48); }

    /// <summary>
    /// setg for the narrow buffer: the count is last minus next in bytes.
    /// </summary>
    internal static unsafe void fqs(std.hd* buffer, int first, int next, int last)
    {
        *BufSlot(buffer, 12) = (byte*)first;
        *BufSlot(buffer, 28) = (byte*)next;
        *(int*)BufSlot(buffer, 44) = last - next;
    }

    internal static unsafe void fqu(std.hd* buffer, int first, int last)
    {
        *BufSlot(buffer, 16) = (byte*)first;
        *BufSlot(buffer, 32) = (byte*)first;
        *(int*)BufSlot(buffer, 48) = last - first;
    }

    // basic_stringbuf::_Init(ptr, count, state): copies the text into an owned buffer that is
    // readable unless state has 4 (no read) and writable unless it has 2 (constant).
    internal static unsafe void dhh(std.lf* buffer, char* text, uint count, int state)
    {
        *(int*)((nint)buffer + 56) = 0;
        *(int*)((nint)buffer + 60) = state;
        // State bits 4 and 2 together mean neither reading nor writing, so no block is made. An
        // empty text also leaves the buffer without storage.
        if (count != 0u && (state & 6) != 6)
        {
            // The text is copied into a new block owned by the buffer, so the caller's text may go
            // away afterwards.
            char* block = (char*)@new(count * 2u);
            memmove(block, text, count * 2u);
            *(int*)((nint)buffer + 56) = (int)(block + count);
            // The get area covers the whole copy, with next at its start.
            if ((state & 4) == 0)
            {
                fvg((std.mh*)buffer, block, block, (int)(block + count));
            }
            // The put area starts at the block's beginning, so a writable buffer overwrites the
            // copied text from the start.
            if ((state & 2) == 0)
            {
                fvi((std.mh*)buffer, (int)block, (int)(block + count));
                // Without a read area, the get pointers still need first set to the block, with
                // next null.
                if (fvv((std.mh*)buffer) == null)
                {
                    fvg((std.mh*)buffer, block, null, (int)block);
                }
            }
            *(int*)((nint)buffer + 60) |= 1;
        }
    }

    // The istream/ostream/ios parts of the engine's string streams hold no storage of their
    // own in this runtime (the text lives in the stream buffer, released by its own _Tidy).
    internal static unsafe void ddb(std.ke* stream) { }
    /// <summary>
    /// These destructors release nothing. Each one only stands in the call sequence of its stream
    /// type.
    /// </summary>
    internal static unsafe void ddw(std.kl* stream) { }
    internal static unsafe void deb(std.km* stream) { }
    internal static unsafe void cqo(std.gv* stream) { }
    internal static unsafe void fwf(std.mi* ios) { }
    internal static unsafe void fua(std.hf* ios) { }

    // ---- Win32: heap, files, timer -------------------------------------------------------------

    internal static unsafe void ZeroMemory(void* block, uint size)
    {
        // Bytes are cleared one at a time. A zero size touches nothing.
        for (uint i = 0u; i < size; i++)
        {
            ((byte*)block)[i] = 0;
        }
    }

    internal static unsafe void* GetProcessHeap()
    {
        // A non-null value is returned so callers see a valid heap. The heap functions never read
        // it.
        return (void*)1;
    }

    // HeapAlloc; flag 8 (HEAP_ZERO_MEMORY) clears the block.
    internal static unsafe void* HeapAlloc(void* heap, uint flags, uint size)
    {
        // The allocation shares @new with operator new, so these blocks could also go to delete.
        void* block = @new(size);
        if ((flags & 8u) != 0u)
        {
            ZeroMemory(block, size);
        }
        return block;
    }

    internal static unsafe void* HeapReAlloc(void* heap, uint flags, void* block, uint size)
    {
        // flags are ignored. The block keeps its contents up to the smaller of the two sizes.
        return (void*)Marshal.ReAllocHGlobal((IntPtr)block, (IntPtr)(int)size);
    }

    /// <summary>
    /// The flags and heap are ignored, and success is reported.
    /// </summary>
    internal static unsafe bool HeapFree(void* heap, uint flags, void* block)
    {
        delete(block);
        return true;
    }

    // File handles are small numbers standing for open FileStreams; -1 is INVALID_HANDLE_VALUE.
    static readonly Dictionary<int, FileStream> files = new Dictionary<int, FileStream>();
    /// <summary>
    /// Handles are numbered from 1 upward and are never reused, so a closed handle cannot alias a
    /// later file.
    /// </summary>
    static int lastFile;

    // CreateFileW with GENERIC_READ (0x80000000) and/or GENERIC_WRITE (0x40000000), creation
    // CREATE_ALWAYS (2) or OPEN_EXISTING (3).
    internal static unsafe void* CreateFileW(char* fileName, uint access, uint share, void* security, uint creation, uint attributes, void* template)
    {
        // The read bit alone gives Read and both bits give ReadWrite. Any access without the read
        // bit opens for Write.
        FileAccess fileAccess = (access & 0x80000000u) != 0u
            ? ((access & 0x40000000u) != 0u ? FileAccess.ReadWrite : FileAccess.Read)
            : FileAccess.Write;
        // Only the exception types listed in the filter are turned into a failure result. Other
        // exceptions propagate.
        try
        {
            // new string(char*) reads up to the null terminator. Creation 2 truncates or creates
            // the file, and every other value opens an existing one. The Win32 share bits 1, 2 and
            // 4 line up with FileShare.Read, Write and Delete.
            FileStream stream = new FileStream(new string(fileName), creation == 2u ? FileMode.Create : FileMode.Open, fileAccess, (FileShare)share);
            // The lock keeps the counter increment and the map insertion together, so concurrent
            // opens get distinct handles.
            lock (files)
            {
                files[++lastFile] = stream;
                return (void*)lastFile;
            }
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
        {
            // Failure returns INVALID_HANDLE_VALUE (-1), the value callers test against.
            return (void*)-1;
        }
    }

    static FileStream FileOf(uint handle)
    {
        // An unknown or already-closed handle yields null, which each file function turns into its
        // failure result.
        lock (files)
        {
            FileStream stream;
            return files.TryGetValue((int)handle, out stream) ? stream : null;
        }
    }

    /// <summary>
    /// Closing an unknown handle does nothing.
    /// </summary>
    internal static void CloseHandle(uint handle)
    {
        FileStream stream = FileOf(handle);
        if (stream != null)
        {
            lock (files)
            {
                // The handle is removed from the map before the stream is disposed, so no later
                // lookup can return a disposed stream.
                files.Remove((int)handle);
            }
            stream.Dispose();
        }
    }

    internal static unsafe uint GetFileSize(void* handle, uint* high)
    {
        FileStream stream = FileOf((uint)handle);
        // The (uint) cast keeps the low 32 bits of the length. 4294967295 is INVALID_FILE_SIZE.
        return stream != null ? (uint)stream.Length : 4294967295u;
    }

    // SetFilePointer from the start (0), the current position (1) or the end (2).
    internal static unsafe uint SetFilePointer(uint handle, int distance, int* high, uint method)
    {
        FileStream stream = FileOf(handle);
        if (stream == null)
        {
            return 4294967295u;
        }
        // distance is a signed 32-bit offset, and the new position comes back as its low 32 bits.
        // An unknown handle gives 4294967295, which is INVALID_SET_FILE_POINTER.
        return (uint)stream.Seek(distance, method == 0u ? SeekOrigin.Begin : (method == 1u ? SeekOrigin.Current : SeekOrigin.End));
    }

    internal static unsafe bool WriteFile(uint handle, void* data, uint size, uint* written, void* overlapped)
    {
        FileStream stream = FileOf(handle);
        if (stream == null)
        {
            return false;
        }
        // The unmanaged bytes are wrapped without copying them into a managed array first, then
        // streamed into the file.
        using (UnmanagedMemoryStream source = new UnmanagedMemoryStream((byte*)data, size))
        {
            source.CopyTo(stream);
        }
        *written = size;
        // The whole size is reported as written, since CopyTo returns only after every byte is
        // passed on or throws.
        return true;
    }

    internal static unsafe void QueryPerformanceCounter(_LARGE_INTEGER* count)
    {
        // The value is in Stopwatch ticks, so intervals only make sense between two readings taken
        // this way.
        count->QuadPart = System.Diagnostics.Stopwatch.GetTimestamp();
    }

    internal static void Sleep(uint milliseconds)
    {
        // The cast maps INFINITE (0xFFFFFFFF) to -1, which Thread.Sleep takes as an infinite wait.
        Thread.Sleep((int)milliseconds);
    }
}
