/*
 * Small unmanaged helpers that read and write native containers, iterators and holders through raw
 * pointers, mostly by treating the first 8 bytes of a handle as a stored address. Memory goes
 * through Allocate and Deallocate, which take a count and a fixed element size: 48 for tree nodes,
 * 16 for proxies, 32 for adjustment factors and 8 for pointer slots. Each Deallocate call must use
 * the same size as the Allocate call that produced the block. Iterators are compared, moved and
 * dereferenced through that first word, and a node's value is read 32 bytes past the node address.
 * Many members only return or reinterpret an argument, or have an empty body.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Bentley;
using Bentley.Bstdcxx;
using Bentley.DgnPlatform;
using Bentley.ECN;
using std;

internal partial class Module1
{
    internal static unsafe DVec3d* PassThroughVec3d(DVec3d* _Src)
    {
        return _Src;
    }
    internal static unsafe DPoint3d* PassThroughPoint3d(DPoint3d* _Src)
    {
        return _Src;
    }
    /// <summary>
    /// Returns the tag c and never reads the bounds A_0 and A_1. The Vec3d and Point3d range
    /// overloads below act the same way, so the element type of the range has no effect on the
    /// result.
    /// </summary>
    internal static unsafe _Really_trivial_ptr_iterator_tag* PassThroughIntRange(_Really_trivial_ptr_iterator_tag* c, int** A_0, int** A_1)
    {
        return c;
    }
    internal static unsafe _Really_trivial_ptr_iterator_tag* PassThroughVec3dRange(_Really_trivial_ptr_iterator_tag* c, DVec3d** A_0, DVec3d** A_1)
    {
        return c;
    }
    internal static unsafe _Really_trivial_ptr_iterator_tag* PassThroughPoint3dRange(_Really_trivial_ptr_iterator_tag* c, DPoint3d** A_0, DPoint3d** A_1)
    {
        return c;
    }
    /// <summary>
    /// Rewrites the 8-byte address stored at _Where in place, moving it forward by _Off elements of
    /// 24 bytes each. For example, _Off = 2 turns an address of 1000 into 1048. _Off is cast to
    /// long before the multiply, so the step is computed in signed 64-bit arithmetic.
    /// </summary>
    internal static unsafe void AdvancePoint3dPointer(DPoint3d** _Where, ulong _Off)
    {
        *(long*)_Where = *(long*)_Where + (long)_Off * 24L;
    }
    /// <summary>
    /// Uses the same 24-byte stride as AdvancePoint3dPointer, so advancing a DVec3d pointer and a
    /// DPoint3d pointer by equal counts moves them by equal byte distances.
    /// </summary>
    internal static unsafe void AdvanceVec3dPointer(DVec3d** _Where, ulong _Off)
    {
        *(long*)_Where = *(long*)_Where + (long)_Off * 24L;
    }
    /// <summary>
    /// Uses a 4-byte stride, so _Off = 3 moves the stored address by 12 bytes.
    /// </summary>
    internal static unsafe void AdvanceIntPointer2(int** _Where, ulong _Off)
    {
        *(long*)_Where = *(long*)_Where + (long)_Off * 4L;
    }
    /// <summary>
    /// The random_access_iterator_tag argument is never read, so the result is identical to
    /// AdvancePoint3dPointer for the same _Where and _Off. The two tagged methods that follow match
    /// their untagged counterparts in the same way.
    /// </summary>
    internal static unsafe void AdvancePoint3dPointerTagged(DPoint3d** _Where, ulong _Off, random_access_iterator_tag __unnamed002)
    {
        *(long*)_Where = *(long*)_Where + (long)_Off * 24L;
    }
    internal static unsafe void AdvanceVec3dPointerTagged(DVec3d** _Where, ulong _Off, random_access_iterator_tag __unnamed002)
    {
        *(long*)_Where = *(long*)_Where + (long)_Off * 24L;
    }
    internal static unsafe void AdvanceIntPointerTagged(int** _Where, ulong _Off, random_access_iterator_tag __unnamed002)
    {
        *(long*)_Where = *(long*)_Where + (long)_Off * 4L;
    }
    /// <summary>
    /// Zeroes only the first 8-byte word of c and leaves any later bytes untouched. Returning c
    /// lets the call sit inside an expression.
    /// </summary>
    internal static unsafe _Container_base12* ClearContainerBase(_Container_base12* c)
    {
        *(long*)c = 0L;
        return c;
    }
    internal static unsafe void ReleaseContainerBase(_Container_base12* c)
    {
    }
    internal static unsafe void FinishContainerBase(_Container_base12* c)
    {
    }
    /// <summary>
    /// Adds nothing of its own and returns exactly what GetModelRefModel gives for c.
    /// </summary>
    internal static unsafe DgnModel* GetModelFromRef(DgnModelRef* c)
    {
        return Module1.GetModelRefModel(c);
    }
    /// <summary>
    /// Runs Destruct on the file first. The 40-byte block is released only when bit 0 of A_0 is
    /// set, so a caller that owns only the contents can pass 0 and keep the memory. The pointer is
    /// returned either way.
    /// </summary>
    internal static unsafe void* DeleteFile(DGNFile* c, uint A_0)
    {
        Module1.Destruct(c);
        if ((A_0 & 1U) != 0U)
            Module1.delete(c, 40UL);
        return c;
    }
    /// <summary>
    /// Overwrites the first word of c with the raw address _Ptr. Any address already stored there
    /// is replaced, not released, so the caller must deal with the old processor before this call
    /// if it still owns it.
    /// </summary>
    internal static unsafe ProcessorHandle* SetProcessor(ProcessorHandle* c, ElementGraphicsProcessor* _Ptr)
    {
        *(long*)c = (long)_Ptr;
        return c;
    }
    /// <summary>
    /// Both holders are reinterpreted as ValueBase and the copy is done entirely by CopyAssignTree.
    /// The method returns c so assignments can be chained.
    /// </summary>
    internal static unsafe ValueHolder* CopyValueHolder(ValueHolder* c, ValueHolder* _Right)
    {
        Module1.CopyAssignTree((ValueBase*)c, (ValueBase*)_Right);
        return c;
    }
    /// <summary>
    /// Releases the single 48-byte node stored in the first field. The size and count must match
    /// what AllocateTreeNodes passed to Allocate.
    /// </summary>
    internal static unsafe void ReleaseNodeList(NodeList* c)
    {
        Module1.Deallocate((void*)*(long*)c, 1UL, 48UL);
    }
    /// <summary>
    /// Frees one 48-byte block, the same size and count that AllocateTreeNodes and
    /// AllocateTreeAllocatorNodes use for a single node. A block obtained with any other size must
    /// not be released here.
    /// </summary>
    internal static unsafe void ReleaseNodeListOwner(NodeListOwner* c)
    {
        Module1.Deallocate((void*)*(long*)c, 1UL, 48UL);
    }
    internal static unsafe ProcessorView* ProcessorViewOf(ProcessorRef* c)
    {
        return (ProcessorView*)c;
    }
    internal static unsafe void ReleaseAllocatorBase(AllocatorBase* c)
    {
    }
    internal static unsafe void ReleaseDequeBase(DequeBase* c)
    {
    }
    /// <summary>
    /// Ignores c and returns i unchanged.
    /// </summary>
    internal static unsafe IteratorBase2* GetIteratorBase(ValueBase* c, IteratorBase2* i)
    {
        return i;
    }
    internal static unsafe ListNode** NodeListSlots(NodeList* c)
    {
        return (ListNode**)c;
    }
    /// <summary>
    /// Frees exactly one 48-byte node. _Pnode must have come from a 48-byte allocator, for example
    /// AllocateTreeNodes with a count of 1. The list pointer c is not used.
    /// </summary>
    internal static unsafe void FreeNodeList(NodeList* c, ListNode* _Pnode)
    {
        Module1.Deallocate(_Pnode, 1UL, 48UL);
    }
    /// <summary>
    /// Copies the address held in the first word of c into i. Afterwards i refers to whatever node
    /// the head currently points at.
    /// </summary>
    internal static unsafe ListIterator* AssignListHead(ListHead* c, ListIterator* i)
    {
        *(long*)i = *(long*)c;
        return i;
    }
    internal static unsafe void FreeListNode(NodeListOwner* c, ListNodeOwner* _Pnode)
    {
        Module1.Deallocate(_Pnode, 1UL, 48UL);
    }
    /// <summary>
    /// Releases _Count pointer slots of 8 bytes each, matching AllocateArrayBufferSlots. _Count
    /// must equal the count used at allocation; with 5 slots, 40 bytes are described to Deallocate.
    /// </summary>
    internal static unsafe void FreeArrayBuffer(ArrayBuffer* c, AdjustmentFactor** _Ptr, ulong _Count)
    {
        Module1.Deallocate(_Ptr, _Count, 8UL);
    }
    /// <summary>
    /// Uses the 32-byte element size of AllocateAdjustments and AllocateVectorBuffer. For example,
    /// _Count = 3 describes a 96-byte block.
    /// </summary>
    internal static unsafe void FreeArrayBufferElements(ArrayBufferIterator* c, AdjustmentFactor* _Ptr, ulong _Count)
    {
        Module1.Deallocate(_Ptr, _Count, 32UL);
    }
    internal static unsafe ArrayBufferIterator* ArrayBufferOf(ProxyHolder* c)
    {
        return (ArrayBufferIterator*)c;
    }
    /// <summary>
    /// Frees the 16-byte proxy and then clears the field. Calling this twice in a row is harmless,
    /// because the second call passes a null pointer to Deallocate instead of freeing the proxy
    /// again.
    /// </summary>
    internal static unsafe void ReleaseProxyHolder(ProxyHolder* c)
    {
        Module1.Deallocate((void*)*(long*)c, 1UL, 16UL);
        *(long*)c = 0L;
    }
    internal static unsafe ProcessorView* PairView(PairBase* c)
    {
        return (ProcessorView*)c;
    }
    /// <summary>
    /// The 16-byte element size matches AllocateProxyBuffer and AllocateProxyAllocator. The buffer
    /// handle c is not used.
    /// </summary>
    internal static unsafe void FreeProxyBuffer(ProxyBuffer* c, _Container_proxy* _Ptr, ulong _Count)
    {
        Module1.Deallocate(_Ptr, _Count, 16UL);
    }
    internal static unsafe _Container_proxy* ProxyAt(ProxyBuffer* c, _Container_proxy* _Val)
    {
        return _Val;
    }
    internal static unsafe void SwapStringBase(StringBase* c, StringBase* _Right)
    {
    }
    /// <summary>
    /// Replaces the first word of c with the new head that NewTreeHead builds for c. The previous
    /// address is overwritten, not freed, by this method.
    /// </summary>
    internal static unsafe void ResetStringBase(StringBase* c)
    {
        *(long*)c = (long)Module1.NewTreeHead(c);
    }
    /// <summary>
    /// Stores only the node address. _Plist is accepted but never read, so two iterators built on
    /// the same node compare equal whichever list was passed.
    /// </summary>
    internal static unsafe ListIterator* InitListIterator(ListIterator* c, ListNode* _Pnode, ListSentinel* _Plist)
    {
        *(long*)c = (long)_Pnode;
        return c;
    }
    /// <summary>
    /// Compares only the stored 8-byte node addresses. Two iterators are unequal exactly when they
    /// refer to different nodes, and IsEqualMapIterator below returns the opposite result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualMapIterator(MapIterator* c, MapIterator* _Right)
    {
        return *(long*)c != *(long*)_Right;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualMapIterator(MapIterator* c, MapIterator* _Right)
    {
        return *(long*)c == *(long*)_Right;
    }
    /// <summary>
    /// Frees _Count tree nodes of 48 bytes each, the same size AllocateTreeNodes uses.
    /// </summary>
    internal static unsafe void FreeMapBase(MapBase* c, ListNode* _Ptr, ulong _Count)
    {
        Module1.Deallocate(_Ptr, _Count, 48UL);
    }
    internal static unsafe ListSentinel* ListSentinelOf(NodeList* c)
    {
        return (ListSentinel*)c;
    }
    internal static unsafe MapBase* MapBaseOf(NodeList* c)
    {
        return (MapBase*)c;
    }
    /// <summary>
    /// Works like ResetStringBase: the first word of c is overwritten with the address NewTreeHead
    /// returns, and the old value is not released here.
    /// </summary>
    internal static unsafe void ResetMapBase(NodeList* c)
    {
        *(long*)c = (long)Module1.NewTreeHead(c);
    }
    internal static unsafe ListNode** NodeSlotsOf(ListNode* _Pnode)
    {
        return (ListNode**)_Pnode;
    }
    /// <summary>
    /// Unlike NodeListSlots, which reinterprets c itself, this reads the address stored in c's
    /// first word and returns that address as the slot pointer.
    /// </summary>
    internal static unsafe ListNode** HeadNodeOf(ListHead* c)
    {
        return (ListNode**)*(long*)c;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualSetIterator(SetIterator* c, SetIterator* _Right)
    {
        return *(long*)c != *(long*)_Right;
    }
    internal static unsafe void ResetNodeListOwner(NodeListOwner* c)
    {
        *(long*)c = (long)Module1.NewTreeHead(c);
    }
    internal static unsafe ArrayBufferIterator* ArrayBufferAs(AllocatorBase* c)
    {
        return (ArrayBufferIterator*)c;
    }
    internal static unsafe void FreeVectorAllocator(VectorAllocator* c, AdjustmentFactor** _Ptr, ulong _Count)
    {
        Module1.Deallocate(_Ptr, _Count, 8UL);
    }
    internal static unsafe DequeBase* DequeOfProxy(ProxyHolder* c)
    {
        return (DequeBase*)c;
    }
    internal static unsafe void ReleaseProxyBase(ProxyHolder* c)
    {
    }
    internal static unsafe _Container_proxy** ProxySlots(ProxyHolder* c)
    {
        return (_Container_proxy**)c;
    }
    internal static unsafe void FreeVectorBuffer(VectorBufferAllocator* c, AdjustmentFactor* _Ptr, ulong _Count)
    {
        Module1.Deallocate(_Ptr, _Count, 32UL);
    }
    internal static unsafe _Container_proxy* ProxyIdentity(_Container_proxy* _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Each proxy is 16 bytes, so _Count = 4 asks Allocate for 64 bytes.
    /// </summary>
    internal static unsafe _Container_proxy* AllocateProxyBuffer(ProxyBuffer* c, ulong _Count)
    {
        return (_Container_proxy*)Module1.Allocate(_Count, 16UL, true);
    }
    internal static unsafe void FreeProxyAllocator(ProxyAllocator* c, _Container_proxy* _Ptr, ulong _Count)
    {
        Module1.Deallocate(_Ptr, _Count, 16UL);
    }
    /// <summary>
    /// Returns the node address held in the first word of c without checking it for zero.
    /// </summary>
    internal static unsafe ListNode* TreeHeadNode(TreeHead* c)
    {
        return (ListNode*)*(long*)c;
    }
    internal static unsafe TreeBaseNode* TreeBaseNodeOf(TreeBase* c)
    {
        return (TreeBaseNode*)c;
    }
    internal static unsafe ListSentinel* ListSentinelFromTree(TreeBaseNode* c)
    {
        return (ListSentinel*)c;
    }
    internal static unsafe MapBase* MapBaseFromTree(TreeBaseNode* c)
    {
        return (MapBase*)c;
    }
    /// <summary>
    /// Moves the iterator in place through DecrementTreeIterator, then returns the same c.
    /// </summary>
    internal static unsafe MapIterator* ClearTreeBase(MapIterator* c)
    {
        Module1.DecrementTreeIterator((TreeHead*)c);
        return c;
    }
    /// <summary>
    /// Stores _Pnode as the iterator's position. _Plist is ignored, as in InitListIterator.
    /// </summary>
    internal static unsafe MapIterator* InitTreeBase(MapIterator* c, ListNode* _Pnode, ListSentinel* _Plist)
    {
        *(long*)c = (long)_Pnode;
        return c;
    }
    internal static unsafe ListNode** NodeSlotsFromNode(ListNode* _Pnode)
    {
        return (ListNode**)_Pnode;
    }
    /// <summary>
    /// Uses the 48-byte node size, so this allocator and AllocateTreeAllocatorNodes must be given
    /// the same count for one block.
    /// </summary>
    internal static unsafe void FreeTreeAllocator(TreeAllocator* c, ListNode* _Ptr, ulong _Count)
    {
        Module1.Deallocate(_Ptr, _Count, 48UL);
    }
    internal static unsafe ListNode** NodeListAsSlots(NodeList* c)
    {
        return (ListNode**)c;
    }
    /// <summary>
    /// Reads the head node address and steps 8 bytes into that node, giving the address of its
    /// second pointer-sized field. A head node at 2000 yields 2008. HeadPlusTwo below steps 16
    /// bytes, to 2016.
    /// </summary>
    internal static unsafe ListNode** HeadPlusOne(ListHead* c)
    {
        return (ListNode**)(*(long*)c + 8L);
    }
    internal static unsafe ListNode** HeadPlusTwo(ListHead* c)
    {
        return (ListNode**)(*(long*)c + 16L);
    }
    /// <summary>
    /// Moves the set iterator in place through DecrementTreeIterator, reinterpreting it as SetBase,
    /// and returns c.
    /// </summary>
    internal static unsafe SetIterator* ClearSetBase(SetIterator* c)
    {
        Module1.DecrementTreeIterator((SetBase*)c);
        return c;
    }
    internal static unsafe DequeBase* DequeFromAllocator(AllocatorBase* c)
    {
        return (DequeBase*)c;
    }
    internal static unsafe DequeBase* DequeFromProxyHolder(ProxyHolder* c)
    {
        return (DequeBase*)c;
    }
    /// <summary>
    /// Asks Allocate for _Count proxies of 16 bytes each. The third argument is true here, as in
    /// every Allocate call in this class.
    /// </summary>
    internal static unsafe _Container_proxy* AllocateProxyAllocator(ProxyAllocator* c, ulong _Count)
    {
        return (_Container_proxy*)Module1.Allocate(_Count, 16UL, true);
    }
    internal static unsafe TreeHead* InitTreeHead(TreeHead* c, ListNode* _Pnode, ListSentinel* _Plist)
    {
        *(long*)c = (long)_Pnode;
        return c;
    }
    /// <summary>
    /// Requests _Count nodes of 48 bytes. A single node is therefore 48 bytes, which is the size
    /// every node-freeing method here passes to Deallocate.
    /// </summary>
    internal static unsafe ListNode* AllocateTreeNodes(MapBase* c, ulong _Count)
    {
        return (ListNode*)Module1.Allocate(_Count, 48UL, true);
    }
    internal static unsafe ListSentinel* ListSentinelOfNodeList(NodeList* c)
    {
        return (ListSentinel*)c;
    }
    internal static unsafe DequeBase* DequeFromAllocatorBase(AllocatorBase* c)
    {
        return (DequeBase*)c;
    }
    internal static unsafe TreeBaseNode* TreeBaseNodeView(TreeBase* c)
    {
        return (TreeBaseNode*)c;
    }
    internal static unsafe ListSentinel* ListSentinelFromTreeBase(TreeBaseNode* c)
    {
        return (ListSentinel*)c;
    }
    internal static unsafe ListNode* AllocateTreeAllocatorNodes(TreeAllocator* c, ulong _Count)
    {
        return (ListNode*)Module1.Allocate(_Count, 48UL, true);
    }
    /// <summary>
    /// Same effect as SetProcessor: the raw address _Ptr replaces the first word of c without
    /// releasing the old one.
    /// </summary>
    internal static unsafe ProcessorRef* SetProcessorRef(ProcessorRef* c, ElementGraphicsProcessor* _Ptr)
    {
        *(long*)c = (long)_Ptr;
        return c;
    }
    internal static unsafe ValueHolder* PassThroughValueHolder(ValueHolder* _Arg)
    {
        return _Arg;
    }
    internal static unsafe StringView* PassThroughStringView(StringView* _Arg)
    {
        return _Arg;
    }
    internal static unsafe ValueBase* PassThroughValueBase(ValueBase* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Returns c and never reads _Right.
    /// </summary>
    internal static unsafe ArrayBuffer* ReturnArrayBuffer(ArrayBuffer* c, ArrayBufferIterator* _Right)
    {
        return c;
    }
    internal static unsafe AdjustmentFactor** PassThroughArrayBufferSlot(AdjustmentFactor** _Val)
    {
        return _Val;
    }
    internal static unsafe void NoOpArrayBufferSlot(ArrayBufferIterator* c, AdjustmentFactor** _Ptr)
    {
    }
    internal static unsafe void NoOpIteratorBase(IteratorBase2* _Left, IteratorBase2* _Right)
    {
    }
    /// <summary>
    /// Exchanges the two 8-byte addresses. The local c keeps the left value so it survives while
    /// the left slot is overwritten. If the left slot holds A and the right holds B, they end up
    /// holding B and A. If both arguments point to the same slot, its value does not change.
    /// </summary>
    internal static unsafe void SwapSlotPointers(SwapTarget** _Left, SwapTarget** _Right)
    {
        SwapTarget* c = (SwapTarget*)*(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)c;
    }
    internal static unsafe ListNode** PassThroughNodeSlot(ListNode** _Val)
    {
        return _Val;
    }
    internal static unsafe void NoOpMapSlot(MapBase* c, ListNode** _Ptr)
    {
    }
    internal static unsafe ProxyBuffer* ReturnPairBase(ProxyBuffer* c, ArrayBufferIterator* _Right)
    {
        return c;
    }
    internal static unsafe void NoOpProxySlot(ProxyBuffer* c, _Container_proxy* _Ptr)
    {
    }
    internal static unsafe AdjustmentFactor* PassThroughAdjustment(AdjustmentFactor* _Ptr)
    {
        return _Ptr;
    }
    internal static unsafe void NoOpArrayElement(ArrayBufferIterator* c, AdjustmentFactor* _Ptr)
    {
    }
    internal static unsafe ValueNode* PassThroughValueNode(ValueNode* _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Passes the start of the value node to RebindString as StringStorage. The container c is not
    /// used, and the node's own memory is not freed here; the 48-byte Deallocate methods handle
    /// that separately.
    /// </summary>
    internal static unsafe void ReleaseValueNodeMap(MapBase* c, ValueNode* _Ptr)
    {
        Module1.RebindString((StringStorage*)_Ptr, 0L);
    }
    internal static unsafe _Container_proxy* PassThroughProxy(_Container_proxy* _Ptr)
    {
        return _Ptr;
    }
    internal static unsafe _Container_proxy* PassThroughProxyValue(_Container_proxy* _Val)
    {
        return _Val;
    }
    /// <summary>
    /// A null _Ptr makes the call a no-op. Otherwise the address stored at i is copied into the
    /// slot at _Ptr. c is never read.
    /// </summary>
    internal static unsafe void AssignNodeSlot(MapBase* c, ListNode** _Ptr, ListNode** i)
    {
        if (_Ptr == null)
            return;
        *(long*)_Ptr = *(long*)i;
    }
    internal static unsafe ArrayBufferIterator* PassThroughArrayBuffer(ArrayBufferIterator* c)
    {
        return c;
    }
    internal static unsafe VectorBufferAllocator* PassThroughVectorBuffer(VectorBufferAllocator* c)
    {
        return c;
    }
    internal static unsafe void NoOpIteratorBaseSecond(IteratorBase2* _Left, IteratorBase2* _Right)
    {
    }
    /// <summary>
    /// Same exchange as SwapSlotPointers, with the temporary holding the left slot's original
    /// address.
    /// </summary>
    internal static unsafe void SwapSlotPointersSecond(SwapTarget** _Left, SwapTarget** _Right)
    {
        SwapTarget* c = (SwapTarget*)*(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)c;
    }
    /// <summary>
    /// Copies the processor address held at i into c's first word. The _Zero_then_variadic_args_t
    /// argument only selects this overload and is never read.
    /// </summary>
    internal static unsafe PairBase* InitPairFromSlot(PairBase* c, _Zero_then_variadic_args_t __unnamed000, ElementGraphicsProcessor** i)
    {
        *(long*)c = *(long*)i;
        return c;
    }
    internal static unsafe StringView* PassThroughStringViewSecond(StringView* _Arg)
    {
        return _Arg;
    }
    internal static unsafe ArrayBufferIterator* PassThroughArrayBufferSecond(ArrayBufferIterator* _Arg)
    {
        return _Arg;
    }
    internal static unsafe VectorAllocator* ReturnVectorAllocator(VectorAllocator* c, VectorBufferAllocator* A_0)
    {
        return c;
    }
    internal static unsafe void NoOpVectorAllocatorSlot(VectorBufferAllocator* _Al, AdjustmentFactor** _Ptr)
    {
    }
    internal static unsafe IteratorBase2* PassThroughIteratorBase(IteratorBase2* _Arg)
    {
        return _Arg;
    }
    internal static unsafe void NoOpTreeAllocatorSlot(TreeAllocator* _Al, ListNode** _Ptr)
    {
    }
    internal static unsafe ProxyAllocator* ReturnVectorBufferAllocator(ProxyAllocator* c, VectorBufferAllocator* A_0)
    {
        return c;
    }
    internal static unsafe void NoOpProxyAllocatorSlot(ProxyAllocator* _Al, _Container_proxy* _Ptr)
    {
    }
    internal static unsafe void NoOpVectorBufferElement(VectorBufferAllocator* _Al, AdjustmentFactor* _Ptr)
    {
    }
    /// <summary>
    /// Same as ReleaseValueNodeMap: only the string at the start of _Ptr is passed to RebindString,
    /// and the allocator _Al is not used.
    /// </summary>
    internal static unsafe void ReleaseValueNodeTreeAllocator(TreeAllocator* _Al, ValueNode* _Ptr)
    {
        Module1.RebindString((StringStorage*)_Ptr, 0L);
    }
    internal static unsafe _Container_proxy* PassThroughProxySecond(_Container_proxy* _Arg)
    {
        return _Arg;
    }
    internal static unsafe ListNode** PassThroughNodeSlotSecond(ListNode** _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// A null _Ptr skips the write. Otherwise the address at c is copied into the slot.
    /// </summary>
    internal static unsafe void AssignTreeNodeSlot(TreeAllocator* _Al, ListNode** _Ptr, ListNode** c)
    {
        if (_Ptr == null)
            return;
        *(long*)_Ptr = *(long*)c;
    }
    internal static unsafe StringView* CopyStringView(StringView* c)
    {
        return c;
    }
    internal static unsafe MapBase* PassThroughMapBase(MapBase* c)
    {
        return c;
    }
    internal static unsafe tx* PassThroughTxBase(tx* c)
    {
        return c;
    }
    internal static unsafe OptionalBase* CopyOptionalBase(OptionalBase* c)
    {
        return c;
    }
    internal static unsafe TreeAllocator* PassThroughTreeAllocator(TreeAllocator* c)
    {
        return c;
    }
    internal static unsafe ty* PassThroughTyBase(ty* c)
    {
        return c;
    }
    internal static unsafe IteratorBase2* PassThroughIteratorBaseSecond(IteratorBase2* _Arg)
    {
        return _Arg;
    }
    internal static unsafe SwapTarget** PassThroughSwapTarget(SwapTarget** _Arg)
    {
        return _Arg;
    }
    internal static unsafe ElementGraphicsProcessor** PassThroughProcessorSlot(ElementGraphicsProcessor** _Arg)
    {
        return _Arg;
    }
    internal static unsafe void NoOpVectorBufferSlot(VectorBufferAllocator* c, AdjustmentFactor** _Ptr)
    {
    }
    internal static unsafe void NoOpTreeSlot(TreeAllocator* c, ListNode** _Ptr)
    {
    }
    internal static unsafe void NoOpProxyBufferSlot(ProxyAllocator* c, _Container_proxy* _Ptr)
    {
    }
    internal static unsafe void NoOpVectorElement(VectorBufferAllocator* c, AdjustmentFactor* _Ptr)
    {
    }
    /// <summary>
    /// RebindString receives the node start as StringStorage. The allocator c is not read and no
    /// memory is freed.
    /// </summary>
    internal static unsafe void ReleaseValueNodeTreeAlloc(TreeAllocator* c, ValueNode* _Ptr)
    {
        Module1.RebindString((StringStorage*)_Ptr, 0L);
    }
    /// <summary>
    /// Skips the write for a null _Ptr; otherwise the address held at i is copied into the slot.
    /// </summary>
    internal static unsafe void AssignTreeNodeSlotSecond(TreeAllocator* c, ListNode** _Ptr, ListNode** i)
    {
        if (_Ptr == null)
            return;
        *(long*)_Ptr = *(long*)i;
    }
    /// <summary>
    /// Follows the DeleteFile pattern: the contents go through RebindString first, and the 16-byte
    /// block is released only when bit 0 of A_0 is set. A_0 = 2 therefore keeps the memory, while 3
    /// frees it. The pointer is returned in both cases.
    /// </summary>
    internal static unsafe void* DeleteValueNode(ValueNode* c, uint A_0)
    {
        Module1.RebindString((StringStorage*)c, 0L);
        if ((A_0 & 1U) != 0U)
            Module1.delete(c, 16UL);
        return c;
    }
    internal static unsafe void ReleaseValueNodeBase(ValueNode* c)
    {
        Module1.RebindString((StringStorage*)c, 0L);
    }
    internal static unsafe StringView* AssignStringView(StringView* c, StringView* _Right)
    {
        return c;
    }
    [SpecialName]
    internal static unsafe OptionalBase* AssignOptionalBase(OptionalBase* c, OptionalBase* A_0)
    {
        return c;
    }
    internal static unsafe void NoOpIteratorHolder(_Iterator_base12* c)
    {
    }
    /// <summary>
    /// c is reinterpreted as hp without an offset, so AssignHp writes to the bytes at the very
    /// start of the DGNFile.
    /// </summary>
    internal static unsafe void SetFileName(DGNFile* c, hp* fileName)
    {
        Module1.AssignHp((hp*)c, fileName);
    }
    /// <summary>
    /// Resets the transform stored at the very start of the attachment and returns the same
    /// pointer.
    /// </summary>
    internal static unsafe DGNAttachment* ReleaseAttachment(DGNAttachment* c)
    {
        Module1.ResetTransform((Transform*)c);
        return c;
    }
    internal static unsafe void ReleaseFileNameBase(FileNameBase* c)
    {
        Module1.RebindString((StringStorage*)c, 0L);
    }
    /// <summary>
    /// Reads the node address from the iterator and adds 32 to reach the stored value. A node at
    /// 4096 yields 4128. In a 48-byte node this leaves 16 bytes from the value's start to the
    /// node's end.
    /// </summary>
    internal static unsafe ValueNode* ListIteratorValue(ListIterator* c)
    {
        return (ValueNode*)(*(long*)c + 32L);
    }
    /// <summary>
    /// The three AdjustmentHolder helpers reinterpret the holder as MapAllocator and delegate
    /// everything. This one calls ClearDeque, SetAdjustmentHolder calls PushBackDeque with _Val,
    /// and GetAdjustmentHolder returns whatever DequeBack gives.
    /// </summary>
    internal static unsafe void ReleaseAdjustmentHolder(AdjustmentHolder* c)
    {
        Module1.ClearDeque((MapAllocator*)c);
    }
    internal static unsafe void SetAdjustmentHolder(AdjustmentHolder* c, AdjustmentFactor* _Val)
    {
        Module1.PushBackDeque((MapAllocator*)c, _Val);
    }
    internal static unsafe AdjustmentFactor* GetAdjustmentHolder(AdjustmentHolder* c)
    {
        return Module1.DequeBack((MapAllocator*)c);
    }
    internal static unsafe ValueNode* PassThroughValueNodeSecond(ValueNode* _Val)
    {
        return _Val;
    }
    internal static unsafe void NoOpAttachmentBuffer(AttachmentBuffer* c, DGNAttachment** A_0, DGNAttachment** A_1)
    {
    }
    internal static unsafe ValueNode* ListIteratorValueSecond(ListIterator* c)
    {
        return (ValueNode*)(*(long*)c + 32L);
    }
    internal static unsafe IteratorBase2* IteratorBaseOf(NodeList* c)
    {
        return (IteratorBase2*)c;
    }
    /// <summary>
    /// Writes the node found by FindTreeNode for _Keyval into i and returns i, so the call can be
    /// used in an expression.
    /// </summary>
    internal static unsafe ListIterator* MapFindIterator(ListHead* c, ListIterator* i, WString* _Keyval)
    {
        *(long*)i = (long)Module1.FindTreeNode(c, _Keyval);
        return i;
    }
    internal static unsafe void ReleaseDequeIterator(DequeIterator* c)
    {
    }
    internal static unsafe void ReleaseDequeHead(DequeHead* c)
    {
    }
    internal static unsafe IteratorBase2* IteratorBaseFromTree(TreeBase* c)
    {
        return (IteratorBase2*)c;
    }
    /// <summary>
    /// Applies the same 32-byte offset as ListIteratorValue, so a map iterator and a list iterator
    /// on the same node yield the same value address.
    /// </summary>
    internal static unsafe ValueNode* MapIteratorValue(MapIterator* c)
    {
        return (ValueNode*)(*(long*)c + 32L);
    }
    /// <summary>
    /// The value node is reinterpreted as WString with no offset, so the string is expected at the
    /// value's first byte. The container c is not read.
    /// </summary>
    internal static unsafe WString* WStringFromVector(ListHead* c, ValueNode* _Val)
    {
        return (WString*)_Val;
    }
    /// <summary>
    /// Reinterprets the iterator as DequeHead and returns what DereferenceDequeIterator gives.
    /// </summary>
    internal static unsafe AdjustmentFactor* DequeFrontValue(DequeIterator* c)
    {
        return Module1.DereferenceDequeIterator((DequeHead*)c);
    }
    /// <summary>
    /// Requests _Count elements of 32 bytes; _Count = 3 asks for 96 bytes. FreeArrayBufferElements
    /// must later be given the same count.
    /// </summary>
    internal static unsafe AdjustmentFactor* AllocateAdjustments(ArrayBufferIterator* c, ulong _Count)
    {
        return (AdjustmentFactor*)Module1.Allocate(_Count, 32UL, true);
    }
    /// <summary>
    /// Allocates _Count 8-byte pointer slots, which FreeArrayBuffer releases with the same element
    /// size.
    /// </summary>
    internal static unsafe AdjustmentFactor** AllocateArrayBufferSlots(ArrayBuffer* c, ulong _Count)
    {
        return (AdjustmentFactor**)Module1.Allocate(_Count, 8UL, true);
    }
    /// <summary>
    /// Returns a fixed limit regardless of c. 576460752303423487 times 32 is 18446744073709551584,
    /// which still fits in a ulong, while one more 32-byte element would exceed ulong.MaxValue.
    /// </summary>
    internal static unsafe ulong MaxVectorSize(MapAllocator* c)
    {
        return 576460752303423487UL;
    }
    internal static unsafe AdjustmentFactor* AllocateVectorBuffer(VectorBufferAllocator* c, ulong _Count)
    {
        return (AdjustmentFactor*)Module1.Allocate(_Count, 32UL, true);
    }
    internal static unsafe AdjustmentFactor** AllocateVectorSlots(VectorAllocator* c, ulong _Count)
    {
        return (AdjustmentFactor**)Module1.Allocate(_Count, 8UL, true);
    }
    /// <summary>
    /// Returns the same fixed limit as MaxVectorSize. The NilTag argument is not read.
    /// </summary>
    internal static unsafe ulong MaxListSize(ArrayBufferIterator* c, NilTag A_0)
    {
        return 576460752303423487UL;
    }
    internal static unsafe ArrayBufferIterator* ListOfProxy(ProxyHolder* c)
    {
        return (ArrayBufferIterator*)c;
    }
    internal static unsafe ArrayBufferIterator* ListOfVectorBuffer(AllocatorBase* c)
    {
        return (ArrayBufferIterator*)c;
    }
    /// <summary>
    /// A null _Pdeque leaves c unchanged. Otherwise the first word of the deque is copied into c's
    /// first word.
    /// </summary>
    internal static unsafe void AssignDequeHead(DequeHead* c, DequeBase* _Pdeque)
    {
        if (_Pdeque == null)
            return;
        *(long*)c = *(long*)_Pdeque;
    }
    internal static unsafe ulong MaxVectorAllocatorSize(VectorBufferAllocator* _Al)
    {
        return 576460752303423487UL;
    }
    internal static unsafe ulong MaxVectorBufferSize(VectorBufferAllocator* c)
    {
        return 576460752303423487UL;
    }
    internal static unsafe DGNAttachment** PassThroughAttachmentSlot(DGNAttachment** _Val)
    {
        return _Val;
    }
    internal static unsafe DGNAttachment** PassThroughAttachmentPtr(DGNAttachment** _Ptr)
    {
        return _Ptr;
    }
    /// <summary>
    /// Skips the write when _Ptr is null; otherwise the attachment address at i is copied into the
    /// slot. The vector c is not read. The Second, allocator and Third/Fourth variants below behave
    /// identically.
    /// </summary>
    internal static unsafe void AssignAttachmentSlot(AttachmentVector* c, DGNAttachment** _Ptr, DGNAttachment** i)
    {
        if (_Ptr == null)
            return;
        *(long*)_Ptr = *(long*)i;
    }
    internal static unsafe void AssignAttachmentSlotSecond(AttachmentVector* c, DGNAttachment** _Ptr, DGNAttachment** i)
    {
        if (_Ptr == null)
            return;
        *(long*)_Ptr = *(long*)i;
    }
    internal static unsafe WString* WStringFromValue(ValueNode* _Val)
    {
        return (WString*)_Val;
    }
    internal static unsafe void NoOpAdjustmentRange(AdjustmentFactor** _First, AdjustmentFactor** _Last, ArrayBuffer* _Al)
    {
    }
    /// <summary>
    /// Returns true only when CompareStrings reports a negative result. Equal strings give zero and
    /// therefore false in both argument orders, so neither equal key counts as less than the other.
    /// c is not used.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsLessWString(ListHead* c, WString* _Left, WString* _Right)
    {
        return 0 > Module1.CompareStrings((StringStorage*)_Left, (StringStorage*)_Right);
    }
    internal static unsafe IteratorBase2* IteratorBaseOfNodeList(NodeList* c)
    {
        return (IteratorBase2*)c;
    }
    internal static unsafe IteratorBase2* IteratorBaseOfTreeBase(TreeBase* c)
    {
        return (IteratorBase2*)c;
    }
    internal static unsafe DGNModel** PassThroughModelSlot(DGNModel** _Arg)
    {
        return _Arg;
    }
    internal static unsafe FileNameBase* PassThroughFileNameBase(FileNameBase* _Arg)
    {
        return _Arg;
    }
    internal static unsafe DGNAttachment** PassThroughAttachmentArg(DGNAttachment** _Arg)
    {
        return _Arg;
    }
    internal static unsafe void AssignAttachmentAllocator(AttachmentAllocator* _Al, DGNAttachment** _Ptr, DGNAttachment** c)
    {
        if (_Ptr == null)
            return;
        *(long*)_Ptr = *(long*)c;
    }
    internal static unsafe DGNAttachment** PassThroughAttachmentArgSecond(DGNAttachment** _Arg)
    {
        return _Arg;
    }
    internal static unsafe void AssignAttachmentAllocatorSecond(AttachmentAllocator* _Al, DGNAttachment** _Ptr, DGNAttachment** c)
    {
        if (_Ptr == null)
            return;
        *(long*)_Ptr = *(long*)c;
    }
    internal static unsafe AdjustmentFactor* PassThroughAdjustmentArg(AdjustmentFactor* _Arg)
    {
        return _Arg;
    }
    internal static unsafe AdjustmentFactor** PassThroughAdjustmentSource(AdjustmentFactor** _Src)
    {
        return _Src;
    }
    /// <summary>
    /// Stores the slot address _Src into the location _Dest and returns _Dest.
    /// </summary>
    internal static unsafe AdjustmentFactor*** AssignAdjustmentPointer(AdjustmentFactor*** _Dest, AdjustmentFactor** _Src)
    {
        *(long*)_Dest = (long)_Src;
        return _Dest;
    }
    internal static unsafe void NoOpAdjustmentRangeAllocator(AdjustmentFactor** A_0, AdjustmentFactor** A_1, ArrayBuffer* A_2, cl A_3)
    {
    }
    internal static unsafe void AssignAttachmentAllocatorThird(AttachmentAllocator* c, DGNAttachment** _Ptr, DGNAttachment** i)
    {
        if (_Ptr == null)
            return;
        *(long*)_Ptr = *(long*)i;
    }
    internal static unsafe void AssignAttachmentAllocatorFourth(AttachmentAllocator* c, DGNAttachment** _Ptr, DGNAttachment** i)
    {
        if (_Ptr == null)
            return;
        *(long*)_Ptr = *(long*)i;
    }
    internal static unsafe _Really_trivial_ptr_iterator_tag* PassThroughAttachmentRange(_Really_trivial_ptr_iterator_tag* c, AdjustmentFactor*** A_0, AdjustmentFactor*** A_1)
    {
        return c;
    }
    /// <summary>
    /// Moves the iterator in place through IncrementTreeIterator and returns c. ClearMapIterator
    /// below does the same for a map iterator.
    /// </summary>
    internal static unsafe ListIterator* ClearListIterator(ListIterator* c)
    {
        Module1.IncrementTreeIterator((TreeHead*)c);
        return c;
    }
    internal static unsafe void FreeListNodeBase(NodeList* c, ListNode* _Pnode)
    {
        Module1.Deallocate(_Pnode, 1UL, 48UL);
    }
    internal static unsafe MapIterator* ClearMapIterator(MapIterator* c)
    {
        Module1.IncrementTreeIterator((TreeHead*)c);
        return c;
    }
    internal static unsafe ValueNode* PassThroughValueArg(ValueNode* _Arg)
    {
        return _Arg;
    }
    internal static unsafe _Really_trivial_ptr_iterator_tag* PassThroughAttachmentPtrRange(_Really_trivial_ptr_iterator_tag* c, DGNAttachment*** A_0, DGNAttachment*** A_1)
    {
        return c;
    }
    /// <summary>
    /// Returns a fixed count. 384307168202282325 times 48 is 18446744073709551600, which fits in a
    /// ulong, while adding one more 48 would pass ulong.MaxValue. The three overloads below return
    /// the same value.
    /// </summary>
    internal static unsafe ulong MaxDequeSize(ListHead* c)
    {
        return 384307168202282325UL;
    }
    internal static unsafe ulong MaxDequeAllocatorSize(MapBase* c, NilTag A_0)
    {
        return 384307168202282325UL;
    }
    internal static unsafe MapBase* RangeOfNodeList(NodeList* c)
    {
        return (MapBase*)c;
    }
    internal static unsafe MapBase* RangeOfTreeBase(TreeBaseNode* c)
    {
        return (MapBase*)c;
    }
    internal static unsafe ulong MaxDequeAllocatorCount(TreeAllocator* _Al)
    {
        return 384307168202282325UL;
    }
    internal static unsafe ulong MaxDequeCount(TreeAllocator* c)
    {
        return 384307168202282325UL;
    }
    /// <summary>
    /// Returns _Node unchanged. The container c and the value argument are never read.
    /// </summary>
    internal static unsafe ListNode* ReturnTreeNode(ListHead* c, ListNode* _Node, ValueNode* __unnamed001)
    {
        return _Node;
    }
    internal static unsafe ListIterator* PassThroughListIterator(ListIterator* _Arg)
    {
        return _Arg;
    }
    internal static unsafe ListIterator* PassThroughListIteratorSecond(ListIterator* _Arg)
    {
        return _Arg;
    }
    internal static unsafe DGNModel** PassThroughModelSlotSecond(DGNModel** _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Passes c and other to ShareString, with c reinterpreted as StringStorage, and returns c.
    /// </summary>
    internal static unsafe WString* AppendWString(WString* c, StringStorage* other)
    {
        Module1.ShareString((StringStorage*)c, other);
        return c;
    }
    /// <summary>
    /// Returns the address held in the string's first word as a character pointer, without checking
    /// it for zero.
    /// </summary>
    internal static unsafe char* WStringData(WString* c)
    {
        return (char*)*(long*)c;
    }
    internal static unsafe ConstructArgs* PassThroughPathBase(ConstructArgs* c)
    {
        return c;
    }
    /// <summary>
    /// Reads the BitMask address stored in source, passes it to CloneBitMask and stores the
    /// returned address in c. c ends up holding the address of the result, not the same address as
    /// source. Any previous address in c is overwritten by this method.
    /// </summary>
    [SpecialName]
    internal static unsafe BitMaskHolder* AssignBitMask(BitMaskHolder* c, BitMaskHolder* source)
    {
        *(long*)c = (long)Module1.CloneBitMask((BitMask*)*(long*)source);
        return c;
    }
    /// <summary>
    /// Copies through CopyString. The target string's own storage is reused by that call.
    /// </summary>
    internal static unsafe WString* AssignWString3(WString* c, WString* A_0)
    {
        Module1.CopyString((StringStorage*)c, (StringStorage*)A_0);
        return c;
    }
    /// <summary>
    /// Uses the same CopyString path as AssignWString3, with both file names treated as
    /// StringStorage.
    /// </summary>
    internal static unsafe BeFileName* AssignFileName(BeFileName* c, BeFileName* A_0)
    {
        Module1.CopyString((StringStorage*)c, (StringStorage*)A_0);
        return c;
    }
    /// <summary>
    /// Passes the start of the schema key to RebindString as StringStorage.
    /// </summary>
    internal static unsafe void ReleaseSchemaKey(SchemaKey* c)
    {
        Module1.RebindString((StringStorage*)c, 0L);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualStringCursor(StringCursor* c, StringCursor* _Right)
    {
        return *(long*)c != *(long*)_Right;
    }
    /// <summary>
    /// Steps the cursor by 8 bytes, one char pointer, so a cursor at 3000 moves to 3008.
    /// IsEqualStringCursor and IsNotEqualStringCursor compare these stored addresses directly.
    /// </summary>
    internal static unsafe StringCursor* AdvanceStringCursor(StringCursor* c)
    {
        *(long*)c = *(long*)c + 8L;
        return c;
    }
    internal static unsafe char** StringCursorData(StringCursor* c)
    {
        return (char**)*(long*)c;
    }
    /// <summary>
    /// Copies the vector's first word, its stored data address, into i and returns i.
    /// </summary>
    internal static unsafe CharIterator* CharIteratorFrom(CharVector* c, CharIterator* i)
    {
        *(long*)i = *(long*)c;
        return i;
    }
    /// <summary>
    /// The char, int and string buffers are all released through DestroyVector on the buffer
    /// itself.
    /// </summary>
    internal static unsafe void ReleaseCharVector(CharVector* c)
    {
        Module1.DestroyVector(c);
    }
    internal static unsafe void ReleaseIntBuffer(IntBuffer* c)
    {
        Module1.DestroyVector(c);
    }
    internal static unsafe void ReleaseStringBuffer(StringBuffer* c)
    {
        Module1.DestroyVector(c);
    }
    /// <summary>
    /// Holders such as this one keep the object address in their first word. Reading it yields that
    /// address, or null if the word is zero, with no ownership change.
    /// </summary>
    internal static unsafe SchemaInfo* SchemaInfoOf(xs* c)
    {
        return (SchemaInfo*)*(long*)c;
    }
    internal static unsafe ObjectBase* PassThroughObjectBase(ObjectBase* c)
    {
        return c;
    }
    internal static unsafe FindInstancesScope* FindScopeOf(FindScopeHolder* c)
    {
        return (FindInstancesScope*)*(long*)c;
    }
    internal static unsafe ECSchema* SchemaOf(SchemaHolder* c)
    {
        return (ECSchema*)*(long*)c;
    }
    internal static unsafe InstanceBase* PassThroughInstanceBase(InstanceBase* c)
    {
        return c;
    }
    internal static unsafe IECInstance* InstanceOf(InstanceHolder* c)
    {
        return (IECInstance*)*(long*)c;
    }
    /// <summary>
    /// Copies by reinterpreting both operands as ListBase and delegating to CopyAssignTree, then
    /// returns c.
    /// </summary>
    internal static unsafe ListCopy* CopyListBase(ListCopy* c, ListCopy* _Right)
    {
        Module1.CopyAssignTree((ListBase*)c, (ListBase*)_Right);
        return c;
    }
    internal static unsafe ECQuery* QueryOf(QueryHolder* c)
    {
        return (ECQuery*)*(long*)c;
    }
    internal static unsafe ECQuery* QueryOfSecond(QueryHolder* c)
    {
        return (ECQuery*)*(long*)c;
    }
    /// <summary>
    /// True exactly when the first word of c is nonzero. The 0 or 1 held in i survives the byte
    /// cast unchanged, so a zero word always gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasInstanceHolder(CustomItemResult* c)
    {
        int i;
        if (0L == *(long*)c)
            i = 0;
        else
            i = 1;
        return (byte)i != 0x0;
    }
    internal static unsafe DgnECInstance* DgnECInstanceOf(CustomItemResult* c)
    {
        return (DgnECInstance*)*(long*)c;
    }
    internal static unsafe DgnECInstance* DgnECInstanceOfSecond(CustomItemResult* c)
    {
        return (DgnECInstance*)*(long*)c;
    }
    /// <summary>
    /// Zeroes the stored instance address without releasing the instance, so HasInstanceHolder
    /// returns false afterwards.
    /// </summary>
    internal static unsafe CustomItemResult* ClearECInstanceHolder(CustomItemResult* c)
    {
        *(long*)c = 0L;
        return c;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualStringCursor(StringCursor* c, StringCursor* _Right)
    {
        return *(long*)c == *(long*)_Right;
    }
    /// <summary>
    /// Stores _Parg as the position. The vector pointer _Pvector is never read.
    /// </summary>
    internal static unsafe CharIterator* InitCharIterator(CharIterator* c, char** _Parg, _Container_base0* _Pvector)
    {
        *(long*)c = (long)_Parg;
        return c;
    }
    internal static unsafe char*** WStringVectorSlots(WStringVectorBase* c)
    {
        return (char***)c;
    }
    internal static unsafe WStringVectorIterator* WStringVectorIteratorOf(WStringVectorBase* c)
    {
        return (WStringVectorIterator*)c;
    }
    internal static unsafe WStringVectorBuffer* WStringVectorBufferOf(WStringVectorBase* c)
    {
        return (WStringVectorBuffer*)c;
    }
    internal static unsafe void NoOpCharSlot(CharVector* c, char** A_0, char** A_1)
    {
    }
    /// <summary>
    /// Reads the node address from c and adds 32, the same value offset that ListIteratorValue
    /// uses.
    /// </summary>
    internal static unsafe Pair* TreeNodeValueOf(Container* c)
    {
        return (Pair*)(*(long*)c + 32L);
    }
    internal static unsafe int** IntVectorSlots(IntVectorBase* c)
    {
        return (int**)c;
    }
    internal static unsafe IntVectorIterator* IntVectorIteratorOf(IntVectorBase* c)
    {
        return (IntVectorIterator*)c;
    }
    /// <summary>
    /// Has an empty body, so c and both range bounds are left untouched. NoOpWStringSlot and
    /// NoOpCharSlot behave the same way.
    /// </summary>
    internal static unsafe void NoOpIntSlot(IntBuffer* c, int* A_0, int* A_1)
    {
    }
    internal static unsafe WString** WStringSlots(WStringVector* c)
    {
        return (WString**)c;
    }
    internal static unsafe ValueHolder2* WStringVectorHeadOf(WStringVector* c)
    {
        return (ValueHolder2*)c;
    }
    internal static unsafe void NoOpWStringSlot(StringBuffer* c, WString* A_0, WString* A_1)
    {
    }
}
