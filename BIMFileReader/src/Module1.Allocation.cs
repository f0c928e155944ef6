/*
 * Gives Module1's container helpers one set of allocation, deallocation, capacity and pointer-view
 * routines. Typed wrappers send block requests to the shared Allocate/Deallocate pair with an
 * element size of 1, 8, 16, 64 or 120 bytes, so a buffer must be freed with the same element size
 * and count it was allocated with. Wide-character buffers skip that pair and go straight to libc
 * malloc and free through the two DllImport bindings. Max-size getters return fixed bounds, many
 * equal to ulong.MaxValue divided by the element size, and GrowCapacity computes the next string
 * capacity. Most remaining members return their argument under another pointer type, or are empty
 * hooks that change nothing.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module1
{
    /// <summary>
    /// Binds to the libc free export with the cdecl convention. SetLastError makes the runtime save
    /// the native error value after each call, and it can be read back through Marshal afterwards.
    /// </summary>
    [DllImport("libc", CallingConvention = CallingConvention.Cdecl, EntryPoint = "free", 
       SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern void bentleyAllocator_free(void* p0, ulong p1);
    /// <summary>
    /// Binds to libc malloc, which returns null when it cannot supply the block, so a caller must
    /// check the result before writing through it.
    /// </summary>
    [DllImport("libc", CallingConvention = CallingConvention.Cdecl, EntryPoint = "malloc", 
       SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern void* bentleyAllocator_malloc(ulong p0);
    /// <summary>
    /// Passes _Count, a 16-byte element size and true to Allocate; c is not read. Free the block
    /// through a 16-byte wrapper such as DeallocateSixteenByteArray with the same count.
    /// </summary>
    internal static std.gg* AllocateSixteenByteArray(std.kl* c, ulong _Count)
    {
        return (std.gg*)Allocate(_Count, 16UL, true);
    }

    /// <summary>
    /// Only retypes the address with no offset, so the base view must start at offset zero of c;
    /// nothing is read or written.
    /// </summary>
    internal static std.ly* AsIteratorBase(std.kn* c)
    {
        return (std.ly*)c;
    }

    internal static std.ly* AsIteratorBaseAlias(std.kn* c)
    {
        return (std.ly*)c;
    }

    /// <summary>
    /// 1152921504606846975 is ulong.MaxValue / 16 rounded down, the largest count whose 16-byte
    /// total fits in 64 bits. Times 16 it is 2^64 - 16, while one more element would need 2^64
    /// bytes.
    /// </summary>
    internal static ulong GetMaxSizeSixteenByte(std.ey* c)
    {
        return 1152921504606846975UL;
    }

    /// <summary>
    /// Uses element size 16 so that Deallocate sees the same layout that AllocateSixteenByteArray
    /// or AllocateSixteenByteBlocks requested.
    /// </summary>
    internal static void DeallocateSixteenByteArray(std.lz* c, std.gg* _Ptr, ulong _Count)
    {
        Deallocate(_Ptr, _Count, 16UL);
    }

    internal static std.ko* AsVectorBase(std.ma* c)
    {
        return (std.ko*)c;
    }

    internal static std.ko* AsVectorBaseAlias(std.ma* c)
    {
        return (std.ko*)c;
    }

    /// <summary>
    /// Each slot is 8 bytes and holds one 64-bit pointer. The slots are not initialized here, so
    /// they must be written, for example through AssignCurvePointer, before they are read.
    /// </summary>
    internal static GraphicCurve** AllocateCurvePointerArray(std.ko* c, ulong _Count)
    {
        return (GraphicCurve**)Allocate(_Count, 8UL, true);
    }

    internal static std.mb* AsMapBase(std.kq* c)
    {
        return (std.mb*)c;
    }

    internal static std.mb* AsMapBaseAlias(std.kq* c)
    {
        return (std.mb*)c;
    }

    /// <summary>
    /// 2305843009213693951 is ulong.MaxValue / 8 rounded down; 2^61 pointer slots would need 2^64
    /// bytes and overflow the size.
    /// </summary>
    internal static ulong GetMaxCountPointerArray(std.gh* c)
    {
        return 2305843009213693951UL;
    }

    /// <summary>
    /// Must receive the same _Count that was passed to the matching 8-byte allocation.
    /// </summary>
    internal static void DeallocateCurvePointerArray(std.mc* c, GraphicCurve** _Ptr, ulong _Count)
    {
        Deallocate(_Ptr, _Count, 8UL);
    }

    internal static std.ku* AsListBase(std.md* c)
    {
        return (std.ku*)c;
    }

    internal static std.kr* AsListNode(std.md* c)
    {
        return (std.kr*)c;
    }

    internal static std.kr* AsListNodeAlias(std.md* c)
    {
        return (std.kr*)c;
    }

    /// <summary>
    /// Empty: the allocator state has no fields to copy, so assignment changes nothing.
    /// </summary>
    internal static void AssignAllocatorState(std.gi* c, std.gi* A_0)
    {
    }

    /// <summary>
    /// Writes _Parg into the first 8 bytes of c and returns c for chaining. _Pvector is never read,
    /// so the iterator keeps no link back to its container.
    /// </summary>
    internal static std.gi* InitializeMeshIterator(std.gi* c, GraphicMesh** _Parg, std._Container_base0* _Pvector)
    {
        *(long*)c = (long)_Parg;
        return c;
    }

    /// <summary>
    /// Same 8-byte pointer-slot request as AllocateCurvePointerArray, typed for mesh pointers.
    /// </summary>
    internal static GraphicMesh** AllocateMeshPointerArray(std.kr* c, ulong _Count)
    {
        return (GraphicMesh**)Allocate(_Count, 8UL, true);
    }

    internal static std.ku* AsMeshIteratorBase(std.kt* c)
    {
        return (std.ku*)c;
    }

    /// <summary>
    /// Same bound as the other pointer arrays, ulong.MaxValue / 8.
    /// </summary>
    internal static ulong GetMaxCountMeshPointer(std.gk* c)
    {
        return 2305843009213693951UL;
    }

    /// <summary>
    /// Pairs with AllocateMeshPointerArray and AllocateMeshPointerIndexArray, which use the same
    /// 8-byte element size.
    /// </summary>
    internal static void DeallocateMeshPointerArray(std.me* c, GraphicMesh** _Ptr, ulong _Count)
    {
        Deallocate(_Ptr, _Count, 8UL);
    }

    /// <summary>
    /// Like the other Assign*Handle methods, returns c without reading A_0, so an assignment leaves
    /// the target unchanged.
    /// </summary>
    [SpecialName]
    internal static Bentley.gp* AssignGpHandle(Bentley.gp* c, Bentley.gp* A_0)
    {
        return c;
    }

    [SpecialName]
    internal static Bentley.gs* AssignGsHandle(Bentley.gs* c, Bentley.gs* A_0)
    {
        return c;
    }

    [SpecialName]
    internal static Bentley.gu* AssignGuHandle(Bentley.gu* c, Bentley.gu* A_0)
    {
        return c;
    }

    [SpecialName]
    internal static Bentley.gw* AssignGwHandle(Bentley.gw* c, Bentley.gw* A_0)
    {
        return c;
    }

    [SpecialName]
    internal static Bentley.gy* AssignGyHandle(Bentley.gy* c, Bentley.gy* A_0)
    {
        return c;
    }

    [SpecialName]
    internal static Bentley.ha* AssignHaHandle(Bentley.ha* c, Bentley.ha* A_0)
    {
        return c;
    }

    [SpecialName]
    internal static Bentley.hi* AssignHiHandle(Bentley.hi* c, Bentley.hi* A_0)
    {
        return c;
    }

    /// <summary>
    /// Retypes c in place, with no offset and no read.
    /// </summary>
    internal static std.lf* AsNodeHeader(std.jb* c)
    {
        return (std.lf*)c;
    }

    internal static std.lf* AsNodeHeaderAlias(std.jb* c)
    {
        return (std.lf*)c;
    }

    /// <summary>
    /// Returns c and ignores _Al, so copying this allocator leaves c unchanged.
    /// </summary>
    internal static std.mk* CopyAllocatorReference(std.mk* c, std.mk* _Al)
    {
        return c;
    }

    /// <summary>
    /// With an element size of 1, _Count is a plain byte count.
    /// </summary>
    internal static void DeallocateCharBuffer(std.lf* c, sbyte* _Ptr, ulong _Count)
    {
        Deallocate(_Ptr, _Count, 1UL);
    }

    internal static std.jf._Bxty* AsBxtyBase(std.ix* c)
    {
        return (std.jf._Bxty*)c;
    }

    internal static std.jf* AsContainerBase(std.ix* c)
    {
        return (std.jf*)c;
    }

    internal static std.jf* AsContainerBaseAlias(std.ix* c)
    {
        return (std.jf*)c;
    }

    /// <summary>
    /// Views the bytes at c as an array of processor pointers; the first element is whatever
    /// pointer is stored at offset 0.
    /// </summary>
    internal static ElementGraphicsProcessor** AsProcessorPointerArray(std.ProcessorRef* c)
    {
        return (ElementGraphicsProcessor**)c;
    }

    /// <summary>
    /// Same pattern as InitializeMeshIterator: stores _Pnode at offset 0 of c and does not read
    /// _Plist.
    /// </summary>
    internal static std.jj* InitializeNodeIterator(std.jj* c, std.jk* _Pnode, std.jl* _Plist)
    {
        *(long*)c = (long)_Pnode;
        return c;
    }

    /// <summary>
    /// Nodes are 64 bytes each, so the count must match the one given to AllocateNodeArray or
    /// AllocateNodeArrayAlt.
    /// </summary>
    internal static void DeallocateNodeArray(std.mp* c, std.jk* _Ptr, ulong _Count)
    {
        Deallocate(_Ptr, _Count, 64UL);
    }

    internal static std.mp* AsNodeListBase(std.jm* c)
    {
        return (std.mp*)c;
    }

    /// <summary>
    /// Stores the pointer returned by NewTreeHead(c) into the first 8 bytes of c, so the head field
    /// then points to the new node. Calling it again overwrites that field and does not release the
    /// earlier head.
    /// </summary>
    internal static void SetListSentinel(std.jm* c)
    {
        *(long*)c = (long)NewTreeHead(c);
    }

    /// <summary>
    /// Only retypes _Pnode and does not dereference it, unlike GetHeadNodePointer, which reads
    /// through c.
    /// </summary>
    internal static std.jk** AsNodePointer(std.jk* _Pnode)
    {
        return (std.jk**)_Pnode;
    }

    /// <summary>
    /// Reads the pointer stored at offset 0 of c, so c must be non-null and already set up, for
    /// example by SetListSentinel.
    /// </summary>
    internal static std.jk** GetHeadNodePointer(std.cr* c)
    {
        return (std.jk**)*(long*)c;
    }

    internal static std.ln* AsListHeadBase(std.lm* c)
    {
        return (std.ln*)c;
    }

    /// <summary>
    /// 153722867280912930 is ulong.MaxValue / 120 rounded down, matching the 120-byte MeshParents
    /// element size that AllocateMeshParentsArray uses.
    /// </summary>
    internal static ulong GetMaxSizeMeshParents(std.jp* c, std.NilTag A_0)
    {
        return 153722867280912930UL;
    }

    /// <summary>
    /// Each MeshParents takes 120 bytes, for example 3 elements need 360 bytes. Free the block with
    /// DeallocateMeshParentsArray and the same count.
    /// </summary>
    internal static MeshParents* AllocateMeshParentsArray(std.jp* c, ulong _Count)
    {
        return (MeshParents*)Allocate(_Count, 120UL, true);
    }

    internal static std.ln* AsTreeNodeBase(std.jo* c)
    {
        return (std.ln*)c;
    }

    internal static std.jp* AsTreeBase(std.jo* c)
    {
        return (std.jp*)c;
    }

    /// <summary>
    /// Stores _Pnode at offset 0 of c; _Plist is not read.
    /// </summary>
    internal static std.jr* InitializeTreeIterator(std.jr* c, std.SwapTarget* _Pnode, std.jt* _Plist)
    {
        *(long*)c = (long)_Pnode;
        return c;
    }

    internal static std.kg* AsRangeBase(std.lt* c)
    {
        return (std.kg*)c;
    }

    /// <summary>
    /// Uses the pointer-array bound ulong.MaxValue / 8, because DGNAttachment entries are stored as
    /// 8-byte pointers.
    /// </summary>
    internal static ulong GetMaxSizeDgnAttachment(std.AttachmentVector* c, std.NilTag A_0)
    {
        return 2305843009213693951UL;
    }

    /// <summary>
    /// Requests 8-byte pointer slots; the attachments themselves are not allocated here.
    /// </summary>
    internal static DGNAttachment** AllocateDgnAttachmentPointers(std.AttachmentAllocator* c, ulong _Count)
    {
        return (DGNAttachment**)Allocate(_Count, 8UL, true);
    }

    internal static std.kk* AsAttachmentBase(std.lv* c)
    {
        return (std.kk*)c;
    }

    internal static ulong GetMaxSizeDgnCellInstance(std.kh* c, std.NilTag A_0)
    {
        return 2305843009213693951UL;
    }

    internal static DGNCellInstance** AllocateDgnCellInstancePointers(std.lw* c, ulong _Count)
    {
        return (DGNCellInstance**)Allocate(_Count, 8UL, true);
    }

    /// <summary>
    /// Uses the 120-byte element size, matching both MeshParents allocators.
    /// </summary>
    internal static void DeallocateMeshParentsArray(std.mq* c, MeshParents* _Ptr, ulong _Count)
    {
        Deallocate(_Ptr, _Count, 120UL);
    }

    internal static std.ly* AsStackBase(std.lx* c)
    {
        return (std.ly*)c;
    }

    internal static std.ly* AsStackBaseAlias(std.lx* c)
    {
        return (std.ly*)c;
    }

    /// <summary>
    /// Same 16-byte bound as GetMaxSizeSixteenByte; the std.NilTag argument is not read.
    /// </summary>
    internal static ulong GetMaxCountSixteenByte(std.kl* c, std.NilTag A_0)
    {
        return 1152921504606846975UL;
    }

    internal static std.gg* AllocateSixteenByteBlocks(std.lz* c, ulong _Count)
    {
        return (std.gg*)Allocate(_Count, 16UL, true);
    }

    internal static std.mb* AsSetBase(std.ma* c)
    {
        return (std.mb*)c;
    }

    internal static std.mb* AsSetBaseAlias(std.ma* c)
    {
        return (std.mb*)c;
    }

    internal static ulong GetMaxCountCurveArray(std.ko* c, std.NilTag A_0)
    {
        return 2305843009213693951UL;
    }

    internal static GraphicCurve** AllocateCurveIndexArray(std.mc* c, ulong _Count)
    {
        return (GraphicCurve**)Allocate(_Count, 8UL, true);
    }

    internal static std.ku* AsListBaseAlias(std.md* c)
    {
        return (std.ku*)c;
    }

    internal static ulong GetMaxCountMeshPointerAlt(std.kr* c, std.NilTag A_0)
    {
        return 2305843009213693951UL;
    }

    internal static GraphicMesh** AllocateMeshPointerIndexArray(std.me* c, ulong _Count)
    {
        return (GraphicMesh**)Allocate(_Count, 8UL, true);
    }

    internal static std.jf* AsNodeHeaderBase(std.jb* c)
    {
        return (std.jf*)c;
    }

    internal static std.jf* AsNodeHeaderBaseAlias(std.jb* c)
    {
        return (std.jf*)c;
    }

    /// <summary>
    /// Returns ulong.MaxValue - 1, a fixed value that does not depend on c.
    /// </summary>
    internal static ulong GetMaxSizeUnsignedLimit(std.dt* c)
    {
        return 18446744073709551614UL;
    }

    [SpecialName]
    internal static std.ml* AssignMlHandle(std.ml* c, std.ml* A_0)
    {
        return c;
    }

    /// <summary>
    /// A byte-granular release with the same element size as AllocateCharBufferAlt.
    /// </summary>
    internal static void ReleaseCharBuffer(std.mk* c, sbyte* _Ptr, ulong _Count)
    {
        Deallocate(_Ptr, _Count, 1UL);
    }

    [SpecialName]
    internal static std.mk* AssignMkHandle(std.mk* c, std.mk* A_0)
    {
        return c;
    }

    internal static ElementGraphicsProcessor** AsProcessorPointerArrayAlt(std.PairBase* c)
    {
        return (ElementGraphicsProcessor**)c;
    }

    internal static std.mp* AsVectorNodeBase(std.ll* c)
    {
        return (std.mp*)c;
    }

    /// <summary>
    /// Passes c, retyped as std.jj*, to DecrementTreeIterator and then returns c, so any change is
    /// made in place at c's address.
    /// </summary>
    internal static std.bz* ResetNodeStorage(std.bz* c)
    {
        DecrementTreeIterator((std.jj*)c);
        return c;
    }

    internal static std.jk** AsNodePointerView(std.jk* _Pnode)
    {
        return (std.jk**)_Pnode;
    }

    /// <summary>
    /// 64-byte element size, paired with AllocateNodeArrayAlt.
    /// </summary>
    internal static void ReleaseNodeArray(std.mu* c, std.jk* _Ptr, ulong _Count)
    {
        Deallocate(_Ptr, _Count, 64UL);
    }

    internal static std.jk** AsNodePointerFromList(std.jm* c)
    {
        return (std.jk**)c;
    }

    /// <summary>
    /// Loads the pointer stored at c and adds 8 bytes; for example, if c holds 4096 the slot
    /// address is 4104.
    /// </summary>
    internal static std.jk** GetNodeSuccessorSlot(std.cr* c)
    {
        return (std.jk**)(*(long*)c + 8L);
    }

    /// <summary>
    /// Adds 16 bytes to the stored pointer, so for 4096 it returns 4112. With GetHeadNodePointer
    /// and GetNodeSuccessorSlot this gives the head node's pointer fields at offsets 0, 8 and 16.
    /// </summary>
    internal static std.jk** GetNodeLastSlot(std.cr* c)
    {
        return (std.jk**)(*(long*)c + 16L);
    }

    internal static std.ln* AsListHeadView(std.lm* c)
    {
        return (std.ln*)c;
    }

    internal static std.jp* AsTreeHeadBase(std.lm* c)
    {
        return (std.jp*)c;
    }

    internal static ulong GetMaxSizeMeshParentsAlt(std.mq* _Al)
    {
        return 153722867280912930UL;
    }

    internal static ulong GetMaxCountDgnAttachment(std.AttachmentAllocator* _Al)
    {
        return 2305843009213693951UL;
    }

    internal static ulong GetMaxCountDgnCellInstance(std.lw* _Al)
    {
        return 2305843009213693951UL;
    }

    internal static MeshParents* AllocateMeshParentsArrayAlt(std.mq* c, ulong _Count)
    {
        return (MeshParents*)Allocate(_Count, 120UL, true);
    }

    internal static ulong GetMaxCountSixteenByteBlock(std.lz* _Al)
    {
        return 1152921504606846975UL;
    }

    internal static ulong GetMaxCountCurvePointer(std.mc* _Al)
    {
        return 2305843009213693951UL;
    }

    internal static ulong GetMaxCountMeshPointerBlock(std.me* _Al)
    {
        return 2305843009213693951UL;
    }

    /// <summary>
    /// One-byte elements can never overflow the size product, so the bound is the full
    /// ulong.MaxValue.
    /// </summary>
    internal static ulong GetMaxSizeCharBuffer(std.lf* c, std.NilTag A_0)
    {
        return ulong.MaxValue;
    }

    internal static sbyte* AllocateCharBuffer(std.lf* c, ulong _Count)
    {
        return (sbyte*)Allocate(_Count, 1UL, true);
    }

    /// <summary>
    /// Asks for _Count 64-byte nodes without initializing them; their pointer slots are filled
    /// later through AssignNodePtrSlot or AssignNodePtrSlotAlt.
    /// </summary>
    internal static std.jk* AllocateNodeArray(std.mp* c, ulong _Count)
    {
        return (std.jk*)Allocate(_Count, 64UL, true);
    }

    internal static std.jl* AsNodeListHead(std.jm* c)
    {
        return (std.jl*)c;
    }

    internal static ulong GetMaxCountDgnAttachmentBlock(std.AttachmentAllocator* c)
    {
        return 2305843009213693951UL;
    }

    internal static ulong GetMaxCountDgnCellBlock(std.lw* c)
    {
        return 2305843009213693951UL;
    }

    internal static ulong GetMaxSizeMeshParentsBlock(std.mq* c)
    {
        return 153722867280912930UL;
    }

    internal static ulong GetMaxCountSixteenByteArray(std.lz* c)
    {
        return 1152921504606846975UL;
    }

    internal static ulong GetMaxCountCurveArrayAlt(std.mc* c)
    {
        return 2305843009213693951UL;
    }

    internal static ulong GetMaxCountMeshArray(std.me* c)
    {
        return 2305843009213693951UL;
    }

    internal static ulong GetMaxSizeCharAlloc(std.mk* _Al)
    {
        return ulong.MaxValue;
    }

    internal static sbyte* AllocateCharBufferAlt(std.mk* c, ulong _Count)
    {
        return (sbyte*)Allocate(_Count, 1UL, true);
    }

    internal static std.ll* AsVectorBaseView(std.lk* c)
    {
        return (std.ll*)c;
    }

    internal static std.jl* AsNodeListView(std.ll* c)
    {
        return (std.jl*)c;
    }

    internal static std.jk* AllocateNodeArrayAlt(std.mu* c, ulong _Count)
    {
        return (std.jk*)Allocate(_Count, 64UL, true);
    }

    internal static ulong GetMaxSizeCharAlt(std.mk* c)
    {
        return ulong.MaxValue;
    }

    /// <summary>
    /// Returns true only when CompareStrings gives a negative result, so equal strings give false
    /// and the order is strict.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CompareLessBstdcxx(Bentley.Bstdcxx.StringStorage* __lhs, Bentley.Bstdcxx.StringStorage* __rhs)
    {
        return 0 > CompareStrings(__lhs, __rhs);
    }

    /// <summary>
    /// Returns false for any pair; AreDgnAttachmentsAlwaysEqual returns true for the same argument
    /// types.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsAttachmentEqual(std.AttachmentVector* _Left, std.AttachmentVector* _Right)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsCellInstanceEqual(std.kh* _Left, std.kh* _Right)
    {
        return false;
    }

    internal static MeshParents* IdentityMeshParents(MeshParents* _Val)
    {
        return _Val;
    }

    internal static MeshParents* IdentityMeshParentsPointer(MeshParents* _Ptr)
    {
        return _Ptr;
    }

    internal static std.gg* IdentityPointer16(std.gg* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Empty: no bytes are written, so the slot keeps whatever it held after allocation.
    /// </summary>
    internal static void ConstructSixteenByteSlot(std.kl* c, std.gg* _Ptr)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSixteenByteEqual(std.kl* _Left, std.kl* _Right)
    {
        return false;
    }

    /// <summary>
    /// Retypes c as std.kl* and forwards the range bounds and destination unchanged to
    /// CopyIntoStorage, returning its result.
    /// </summary>
    internal static std.gg* CopySixteenByteRange(std.ey* c, std.gg* _First, std.gg* _Last, std.gg* _Ptr)
    {
        return CopyIntoStorage(_First, _Last, _Ptr, (std.kl*)c);
    }

    internal static std.gg* IdentityPointer16Value(std.gg* _Val)
    {
        return _Val;
    }

    internal static std.gg* IdentityPointer16Arg(std.gg* _Arg)
    {
        return _Arg;
    }

    internal static GraphicCurve** IdentityCurvePointer(GraphicCurve** _Val)
    {
        return _Val;
    }

    internal static GraphicCurve** IdentityCurvePointerPtr(GraphicCurve** _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// When _Ptr is null nothing is written and i is not read. Otherwise the 8-byte value at i is
    /// copied into _Ptr, so i must then be non-null. c is not read.
    /// </summary>
    internal static void AssignCurvePointer(std.ko* c, GraphicCurve** _Ptr, GraphicCurve** i)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)i;
        }
    }

    internal static void AssignCurvePointerAlt(std.ko* c, GraphicCurve** _Ptr, GraphicCurve** i)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)i;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsCurveEqual(std.ko* _Left, std.ko* _Right)
    {
        return false;
    }

    internal static GraphicMesh** IdentityMeshPointer(GraphicMesh** _Val)
    {
        return _Val;
    }

    internal static GraphicMesh** IdentityMeshPointerPtr(GraphicMesh** _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Same null-guarded 8-byte copy as AssignCurvePointer, for mesh pointer slots.
    /// </summary>
    internal static void AssignMeshPointer(std.kr* c, GraphicMesh** _Ptr, GraphicMesh** i)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)i;
        }
    }

    internal static void AssignMeshPointerAlt(std.kr* c, GraphicMesh** _Ptr, GraphicMesh** i)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)i;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsMeshEqual(std.kr* _Left, std.kr* _Right)
    {
        return false;
    }

    internal static std.lf* IdentityCharBuffer(std.lf* _Arg)
    {
        return _Arg;
    }

    internal static ElementGraphicsProcessor* IdentityElementProcessor(ElementGraphicsProcessor* _Val)
    {
        return _Val;
    }

    internal static std.fg* IdentityStringRef(std.fg* _Val)
    {
        return _Val;
    }

    internal static std.fe* IdentityFe2(std.fe* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Like the other Relocate*, Destroy* and Move* hooks below, the body is empty: the elements
    /// are left untouched, and memory is returned only through the Deallocate wrappers.
    /// </summary>
    internal static void RelocateAttachmentRange(std.AttachmentVector* _Left, std.AttachmentVector* _Right)
    {
    }

    internal static void DestroyAttachmentArray(DGNAttachment** _First, DGNAttachment** _Last, std.AttachmentVector* _Al)
    {
    }

    internal static void RelocateCellInstanceRange(std.kh* _Left, std.kh* _Right)
    {
    }

    internal static void DestroyCellInstanceArray(DGNCellInstance** _First, DGNCellInstance** _Last, std.kh* _Al)
    {
    }

    internal static void RelocateSixteenByteRange(std.kl* _Left, std.kl* _Right)
    {
    }

    internal static void DestroySixteenByteArrayRange(std.gg* _First, std.gg* _Last, std.kl* _Al)
    {
    }

    internal static void RelocateCurveRange(std.ko* _Left, std.ko* _Right)
    {
    }

    internal static void DestroyCurveArray(GraphicCurve** _First, GraphicCurve** _Last, std.ko* _Al)
    {
    }

    internal static void RelocateMeshRange(std.kr* _Left, std.kr* _Right)
    {
    }

    internal static void DestroyMeshArray(GraphicMesh** _First, GraphicMesh** _Last, std.kr* _Al)
    {
    }

    /// <summary>
    /// Returns c without reading _Right.
    /// </summary>
    internal static std.lf* AssignCharAllocator(std.lf* c, std.mk* _Right)
    {
        return c;
    }

    internal static sbyte** IdentityCharPtrPtr(sbyte** _Val)
    {
        return _Val;
    }

    internal static void ReleaseCharPtrSlot(std.lf* c, sbyte** _Ptr)
    {
    }

    internal static sbyte* IdentityCharPtr(sbyte* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Swaps through a temporary; when both pointers are equal, the value is unchanged.
    /// </summary>
    internal static void SwapUnsignedLongs(ulong* _Left, ulong* _Right)
    {
        ulong o = *_Left;
        *_Left = *_Right;
        *_Right = o;
    }

    internal static void AssignCharPtrSlot(std.lf* c, sbyte** _Ptr, sbyte** i)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)i;
        }
    }

    internal static std.jk** IdentityNodePtrPtr(std.jk** _Val)
    {
        return _Val;
    }

    internal static void ReleaseNodePtrSlot(std.mp* c, std.jk** _Ptr)
    {
    }

    /// <summary>
    /// Retypes _Val without reading through it.
    /// </summary>
    internal static GraphicMesh** AsMeshPointerArray(std.fe* _Val)
    {
        return (GraphicMesh**)_Val;
    }

    internal static Bentley.WString* AsWStringPointer(std.fg* _Val)
    {
        return (Bentley.WString*)_Val;
    }

    /// <summary>
    /// Retypes c as std.jp* and forwards to CopyIntoStorage, the 120-byte MeshParents counterpart
    /// of CopySixteenByteRange.
    /// </summary>
    internal static MeshParents* CopyMeshParentsRange(std.gf* c, MeshParents* _First, MeshParents* _Last, MeshParents* _Ptr)
    {
        return CopyIntoStorage(_First, _Last, _Ptr, (std.jp*)c);
    }

    /// <summary>
    /// Same arguments as CopySixteenByteRange but forwards to CopyIntoStorageAlt instead.
    /// </summary>
    internal static std.gg* CopySixteenByteRangeAlt(std.ey* c, std.gg* _First, std.gg* _Last, std.gg* _Ptr)
    {
        return CopyIntoStorageAlt(_First, _Last, _Ptr, (std.kl*)c);
    }

    /// <summary>
    /// Byte version of SwapUnsignedLongs, with the same behavior when both pointers are equal.
    /// </summary>
    internal static void SwapBytes(sbyte* _Left, sbyte* _Right)
    {
        sbyte o = *_Left;
        *_Left = *_Right;
        *_Right = o;
    }

    internal static void AssignNodePtrSlot(std.mp* c, std.jk** _Ptr, std.jk** i)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)i;
        }
    }

    /// <summary>
    /// Compares the two stored addresses as unsigned 64-bit numbers, so the order follows memory
    /// position, not mesh contents, and equal pointers give false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsMeshPointerLess(std.cr* c, GraphicMesh** _Left, GraphicMesh** _Right)
    {
        return *(ulong*)_Left < *(ulong*)_Right;
    }

    internal static std.jp* IdentityMeshParentsView(std.jp* c)
    {
        return c;
    }

    internal static std.SwapTarget** AsNodeLinkArray(std.StringBase* c)
    {
        return (std.SwapTarget**)c;
    }

    internal static std.SwapTarget** AsNodeLinkPointer(std.SwapTarget* _Pnode)
    {
        return (std.SwapTarget**)_Pnode;
    }

    internal static std.SwapTarget** GetLinkSuccessorSlot(std.ValueBase* c)
    {
        return (std.SwapTarget**)(*(long*)c + 8L);
    }

    /// <summary>
    /// Retypes both WString pointers as StringStorage for CompareStrings; only a negative result
    /// gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsWStringLess(std.ValueBase* c, Bentley.WString* _Left, Bentley.WString* _Right)
    {
        return 0 > CompareStrings((Bentley.Bstdcxx.StringStorage*)_Left, (Bentley.Bstdcxx.StringStorage*)_Right);
    }

    /// <summary>
    /// The parameter order is reversed from the other Assign*Handle methods: the first argument i
    /// is returned and c is ignored.
    /// </summary>
    [SpecialName]
    internal static Bentley.fr* AssignFrHandle(Bentley.fr* i, Bentley.fr* c)
    {
        return i;
    }

    internal static std.AttachmentVector* IdentityDgnAttachmentPtr(std.AttachmentVector* c)
    {
        return c;
    }

    internal static std.kh* IdentityDgnCellPtr(std.kh* c)
    {
        return c;
    }

    internal static std.kl* IdentitySixteenBytePtr(std.kl* c)
    {
        return c;
    }

    internal static std.ko* IdentityCurvePtr(std.ko* c)
    {
        return c;
    }

    internal static std.kr* IdentityMeshPtr(std.kr* c)
    {
        return c;
    }

    /// <summary>
    /// Empty: neither argument is read.
    /// </summary>
    internal static void NoOpReleaseState(Bentley.nv* c, bc__rw.kx* _Ptr)
    {
    }

    internal static void NoOpReleaseKx(bc__rw.kx* c)
    {
    }

    /// <summary>
    /// Returns i and ignores c.
    /// </summary>
    internal static Bentley.hk* IdentityHkRef(Bentley.Bstdcxx.StringStorage* c, Bentley.hk* i)
    {
        return i;
    }

    /// <summary>
    /// Returns the smaller value; ties return __y. For example, (3, 7) gives 3 and (5, 5) gives
    /// __y. The unchecked blocks do not affect a plain assignment.
    /// </summary>
    internal static ulong MinUlong(ulong __x, ulong __y)
    {
        ulong o;
        if (__x >= __y)
        {
            unchecked
            {
                o = __y;
            }
        }
        else
        {
            unchecked
            {
                o = __x;
            }
        }
        return o;
    }

    /// <summary>
    /// Passes _Ptr and _Size * 2 to the libc free binding; for example, _Size 10 passes 20.
    /// </summary>
    internal static void DeallocateWCharBuffer(Bentley.hk* c, char* _Ptr, ulong _Size)
    {
        bentleyAllocator_free(_Ptr, _Size * 2UL);
    }

    internal static Bentley.hm* IdentityHmRef(Bentley.Bstdcxx.eg* c, Bentley.hm* i)
    {
        return i;
    }

    /// <summary>
    /// Reads the first 8 bytes of c as the buffer pointer, so c must be non-null.
    /// </summary>
    internal static sbyte* GetEgBufferPointer(Bentley.Bstdcxx.eg* c)
    {
        return (sbyte*)*(long*)c;
    }

    internal static std.jn* AsNodeHeaderView(std.jm* c)
    {
        return (std.jn*)c;
    }

    internal static std.SwapTarget** AsNodeLinkArrayAlt(std.SwapTarget* _Pnode)
    {
        return (std.SwapTarget**)_Pnode;
    }

    internal static std.jt* AsTreeNodeView(std.StringBase* c)
    {
        return (std.jt*)c;
    }

    internal static std.IteratorBase2* AsTreeNodeAlt(std.StringBase* c)
    {
        return (std.IteratorBase2*)c;
    }

    internal static std.AttachmentAllocator* IdentityAttachmentList(std.AttachmentAllocator* c)
    {
        return c;
    }

    internal static std.lw* IdentityCellList(std.lw* c)
    {
        return c;
    }

    internal static std.mq* IdentityMeshParentsList(std.mq* c)
    {
        return c;
    }

    internal static std.lz* IdentitySixteenByteList(std.lz* c)
    {
        return c;
    }

    internal static std.mc* IdentityCurveList(std.mc* c)
    {
        return c;
    }

    internal static std.me* IdentityMeshList(std.me* c)
    {
        return c;
    }

    /// <summary>
    /// The multiplier is 1, so _Count goes to malloc as a byte count. The result is null when
    /// malloc cannot supply the block.
    /// </summary>
    internal static sbyte* AllocateWCharBuffer(Bentley.hm* c, ulong _Count)
    {
        return (sbyte*)bentleyAllocator_malloc(_Count * 1UL);
    }

    internal static std.jf._Bxty* IdentityBxtyPtr(std.jf._Bxty* c)
    {
        return c;
    }

    internal static std.jn* AsNodeHeaderLink(std.lk* c)
    {
        return (std.jn*)c;
    }

    internal static std.lp* AsLinkBase(std.lo* c)
    {
        return (std.lp*)c;
    }

    internal static std.IteratorBase2* AsLinkBaseView(std.lo* c)
    {
        return (std.IteratorBase2*)c;
    }

    internal static std.jt* AsTreeLink(std.lp* c)
    {
        return (std.jt*)c;
    }

    /// <summary>
    /// A fixed bound that does not depend on c.
    /// </summary>
    internal static ulong GetMaxSizeEg(Bentley.Bstdcxx.eg* c)
    {
        return 18446744073709551590UL;
    }

    /// <summary>
    /// A fixed bound that does not depend on c. At this size the roughly 1.617x growth in
    /// GrowCapacity is about 1.49e19, still below ulong.MaxValue (about 1.84e19).
    /// </summary>
    internal static ulong GetMaxSizeStringStorage(Bentley.Bstdcxx.StringStorage* c)
    {
        return 9223372036854775794UL;
    }

    /// <summary>
    /// Returns the larger of the ~1.62x growth, A_0 + 8, and the requested size A_1. The arithmetic
    /// is unchecked, so the caller must keep A_0 within GetMaxSizeStringStorage.
    /// </summary>
    internal static ulong GrowCapacity(Bentley.Bstdcxx.StringStorage* c, ulong A_0, ulong A_1)
    {
        ulong o, minimum;
        unchecked
        {
            // Multiplies by 1656/1024 (about 1.617) in two parts so that A_0 * 1656 is never
            // formed in one piece: the low 10 bits are scaled and then shifted, and the high part
            // is shifted first and then scaled. For A_0 = 100 the low part gives 165600 >> 10 =
            // 161 and the high part gives 0, so __s = 161. For A_0 = 2048 the low part is 0 and
            // the high part gives 2 * 1656 = 3312.
            ulong __s = ((A_0 & 1023UL) * 1656UL >> 10) + (A_0 >> 10) * 1656UL;
            // The +8 floor matters for small sizes: A_0 = 4 gives __s = 6, but minimum = 12, so 12
            // is kept.
            minimum = A_0 + 8UL;
            ulong __t;
            if (minimum <= __s)
            {
                __t = __s;
            }
            else
            {
                __t = minimum;
            }
            o = __t;
            ulong __u;
            // A request above the growth value wins. With A_0 = 100, A_1 = 200 returns 200 and A_1
            // = 50 returns 161.
            if (o >= A_1)
            {
                __u = o;
            }
            else
            {
                __u = A_1;
            }
            return __u;
        }
    }

    /// <summary>
    /// Returns c; A_0 is not read.
    /// </summary>
    internal static Bentley.nv* IdentityNvRef(Bentley.nv* c, Bentley.hk* A_0)
    {
        return c;
    }

    internal static ulong* IdentityULongPtr(ulong* _Arg)
    {
        return _Arg;
    }

    internal static GraphicMesh** IdentityMeshPtrArg(GraphicMesh** _Arg)
    {
        return _Arg;
    }

    internal static std.gf* IdentityGfPtr(std.gf* _Arg)
    {
        return _Arg;
    }

    internal static std.ez* IdentityEzPtr(std.ez* _Arg)
    {
        return _Arg;
    }

    internal static Bentley.WString* IdentityWStringPtr(Bentley.WString* _Arg)
    {
        return _Arg;
    }

    internal static std.fa* IdentityFaPtr(std.fa* _Arg)
    {
        return _Arg;
    }

    internal static std.fb* IdentityFbPtr(std.fb* _Arg)
    {
        return _Arg;
    }

    internal static ulong* IdentityULongPtrAlt(ulong* _Arg)
    {
        return _Arg;
    }

    internal static bool* IdentityBoolPtr(bool* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns true for any pair, the opposite of IsAttachmentEqual.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreDgnAttachmentsAlwaysEqual(std.AttachmentVector* _Left, std.AttachmentVector* _Right)
    {
        return true;
    }

    /// <summary>
    /// Returns the tag c and reads neither iterator argument.
    /// </summary>
    internal static std._Really_trivial_ptr_iterator_tag* ConvertAttachmentIteratorTag(std._Really_trivial_ptr_iterator_tag* c, DGNAttachment*** A_0, DGNAttachment*** A_1)
    {
        return c;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreCellInstancesAlwaysEqual(std.kh* _Left, std.kh* _Right)
    {
        return true;
    }

    internal static std._Really_trivial_ptr_iterator_tag* ConvertCellIteratorTag(std._Really_trivial_ptr_iterator_tag* c, DGNCellInstance*** A_0, DGNCellInstance*** A_1)
    {
        return c;
    }

    internal static MeshParents* IdentityMeshParentsArg(MeshParents* _Arg)
    {
        return _Arg;
    }

    internal static MeshParents* IdentityMeshParentsArgAlt(MeshParents* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Empty: the slot is left as it is.
    /// </summary>
    internal static void DestroySixteenByteSlot(std.lz* _Al, std.gg* _Ptr)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreSixteenByteAlwaysEqual(std.kl* _Left, std.kl* _Right)
    {
        return true;
    }

    internal static GraphicCurve** IdentityCurveArg(GraphicCurve** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same null-guarded 8-byte copy: nothing is written when _Ptr is null, and c is read only when
    /// _Ptr is non-null.
    /// </summary>
    internal static void AssignCurveSlot(std.mc* _Al, GraphicCurve** _Ptr, GraphicCurve** c)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)c;
        }
    }

    internal static GraphicCurve** IdentityCurveArgAlt(GraphicCurve** _Arg)
    {
        return _Arg;
    }

    internal static void AssignCurveSlotAlt(std.mc* _Al, GraphicCurve** _Ptr, GraphicCurve** c)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)c;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreCurvesAlwaysEqual(std.ko* _Left, std.ko* _Right)
    {
        return true;
    }

    internal static std._Really_trivial_ptr_iterator_tag* ConvertCurveIteratorTag(std._Really_trivial_ptr_iterator_tag* c, GraphicCurve*** A_0, GraphicCurve*** A_1)
    {
        return c;
    }

    internal static void AssignMeshSlot(std.me* _Al, GraphicMesh** _Ptr, GraphicMesh** c)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)c;
        }
    }

    internal static GraphicMesh** IdentityMeshArg(GraphicMesh** _Arg)
    {
        return _Arg;
    }

    internal static void AssignMeshSlotAlt(std.me* _Al, GraphicMesh** _Ptr, GraphicMesh** c)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)c;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreMeshesAlwaysEqual(std.kr* _Left, std.kr* _Right)
    {
        return true;
    }

    internal static std._Really_trivial_ptr_iterator_tag* ConvertMeshIteratorTag(std._Really_trivial_ptr_iterator_tag* c, GraphicMesh*** A_0, GraphicMesh*** A_1)
    {
        return c;
    }

    internal static std.lf* IdentityCharArg(std.lf* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Empty: the by-value std.cj and std.cl arguments are not read and nothing moves.
    /// </summary>
    internal static void MoveAttachmentRange(std.AttachmentVector* A_0, std.AttachmentVector* A_1, std.cj A_2)
    {
    }

    internal static void MoveAttachmentArray(DGNAttachment** A_0, DGNAttachment** A_1, std.AttachmentVector* A_2, std.cl A_3)
    {
    }

    internal static void MoveCellInstanceRange(std.kh* A_0, std.kh* A_1, std.cj A_2)
    {
    }

    internal static void MoveCellInstanceArray(DGNCellInstance** A_0, DGNCellInstance** A_1, std.kh* A_2, std.cl A_3)
    {
    }

    internal static void MoveSixteenByteRange(std.kl* A_0, std.kl* A_1, std.cj A_2)
    {
    }

    internal static void MoveSixteenByteArray(std.gg* A_0, std.gg* A_1, std.kl* A_2, std.cl A_3)
    {
    }

    internal static void MoveCurveRange(std.ko* A_0, std.ko* A_1, std.cj A_2)
    {
    }

    internal static void MoveCurveArray(GraphicCurve** A_0, GraphicCurve** A_1, std.ko* A_2, std.cl A_3)
    {
    }

    internal static void MoveMeshRange(std.kr* A_0, std.kr* A_1, std.cj A_2)
    {
    }

    internal static void MoveMeshArray(GraphicMesh** A_0, GraphicMesh** A_1, std.kr* A_2, std.cl A_3)
    {
    }

    internal static std.mk* IdentityCharAllocator(std.mk* _Arg)
    {
        return _Arg;
    }

    internal static void DestroyCharPointerSlot(std.mk* _Al, sbyte** _Ptr)
    {
    }

    internal static ulong* IdentityULongArg(ulong* _Arg)
    {
        return _Arg;
    }

    internal static sbyte** IdentityCharPtrArg(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same null-guarded copy for char-pointer slots; _Al is not read.
    /// </summary>
    internal static void AssignCharPointerSlot(std.mk* _Al, sbyte** _Ptr, sbyte** c)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)c;
        }
    }

    internal static void DestroyNodePtrSlot(std.mu* _Al, std.jk** _Ptr)
    {
    }

    internal static std.jn* IdentityJnArg(std.jn* _Arg)
    {
        return _Arg;
    }

    internal static std._Zero_then_variadic_args_t* IdentityZeroArgsTag(std._Zero_then_variadic_args_t* _Arg)
    {
        return _Arg;
    }

    internal static sbyte* IdentityCharArgPtr(sbyte* _Arg)
    {
        return _Arg;
    }

    internal static std.jk** IdentityNodePtrArg(std.jk** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies one node pointer from c into _Ptr only when _Ptr is non-null.
    /// </summary>
    internal static void AssignNodePtrSlotAlt(std.mu* _Al, std.jk** _Ptr, std.jk** c)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)c;
        }
    }

    internal static std.mp* IdentityMpPtr(std.mp* c)
    {
        return c;
    }

    /// <summary>
    /// long.MaxValue widened to ulong, that is 2^63 - 1.
    /// </summary>
    internal static ulong GetMaxSizeHk(Bentley.hk* c)
    {
        return long.MaxValue;
    }
}
