/*
 * Small unsafe helpers over native container layouts: linked node structures built from 48-byte
 * nodes, pointer-backed vectors of points, vectors, ints and mesh annotations, and one-pointer
 * wrappers around polyface, curve and facet objects. Many helpers only retype a pointer, return an
 * argument unchanged, or read the pointer kept in an object's first eight bytes, so calls can be
 * chained without copying data. Node memory goes through Allocate and Deallocate, and vector
 * storage through bentleyAllocator_malloc and bentleyAllocator_free. Byte counts are an element
 * count times a fixed element size, and each free must use the count its block was allocated with.
 * Growth helpers pick the next capacity, and range copies are handed to CopyElements or
 * CopyElementsAlt.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Returns the same address typed as tu; nothing is read or written, so the result stays valid
    /// only as long as self does.
    /// </summary>
    internal static unsafe std.tu* ReinterpretAsTu(std.tt* self)
    {
        return (std.tu*)self;
    }

    internal static unsafe std.IteratorBase2* ReinterpretAsIteratorBase2(std.tt* self)
    {
        return (std.IteratorBase2*)self;
    }

    internal static unsafe std.tr* ReinterpretTuAsTr(std.tu* self)
    {
        return (std.tr*)self;
    }

    /// <summary>
    /// Reads the node pointer kept in self's first field and returns the address 32 bytes into that
    /// node. A 16-byte tj value there ends exactly at the 48-byte node size used by the allocation
    /// helpers below.
    /// </summary>
    internal static unsafe std.tj* GetHeadNodeAddress(std.SetIterator* self)
    {
        return (std.tj*)(*(byte**)self + 32);
    }

    /// <summary>
    /// Stores _Pnode into self's first field and returns self for chaining; _Plist is never read,
    /// so nothing ties the node to a particular list.
    /// </summary>
    internal static unsafe std.SetIterator* AssignNodeHead(std.SetIterator* self, std.ListNodeOwner* _Pnode, std.tr* _Plist)
    {
        *(std.ListNodeOwner**)self = _Pnode;
        return self;
    }

    /// <summary>
    /// Ignores self and retypes the value slot as a WString, so a slot from GetHeadNodeAddress can
    /// be read as a string in place.
    /// </summary>
    internal static unsafe Bentley.WString* ToWString(std.tl* self, std.tj* _Val)
    {
        return (Bentley.WString*)_Val;
    }

    /// <summary>
    /// Same single-field store as AssignNodeHead, applied to a SetBase view.
    /// </summary>
    internal static unsafe std.SetBase* AssignNodePointer(std.SetBase* self, std.ListNodeOwner* _Pnode, std.tr* _Plist)
    {
        *(std.ListNodeOwner**)self = _Pnode;
        return self;
    }

    internal static unsafe DGNCellInstance** IdentityCellInstancePtr(DGNCellInstance** _Val)
    {
        return _Val;
    }

    internal static unsafe DGNCellInstance** IdentityCellInstancePtrAlt(DGNCellInstance** _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Copies the pointer held in *value into *_Ptr only when _Ptr is non-null; with a null _Ptr
    /// nothing is read or written. self is unused.
    /// </summary>
    internal static unsafe void CopyCellInstanceLink(std.kh* self, DGNCellInstance** _Ptr, DGNCellInstance** value)
    {
        if (_Ptr != null)
        {
            *_Ptr = *value;
        }
    }

    /// <summary>
    /// Same null-guarded pointer copy as CopyCellInstanceLink.
    /// </summary>
    internal static unsafe void CopyCellInstanceLinkAlt(std.kh* self, DGNCellInstance** _Ptr, DGNCellInstance** value)
    {
        if (_Ptr != null)
        {
            *_Ptr = *value;
        }
    }

    internal static unsafe std.tj* IdentityTjPointer(std.tj* _Val)
    {
        return _Val;
    }

    internal static unsafe Bentley.WString* ToWStringPointer(std.tj* _Val)
    {
        return (Bentley.WString*)_Val;
    }

    internal static unsafe std.ListNodeOwner** ReinterpretAsListNodeOwnerPointer(std.NodeListOwner* self)
    {
        return (std.ListNodeOwner**)self;
    }

    internal static unsafe std.ListNodeOwner** ReinterpretNodeAsListNodeOwner(std.ListNodeOwner* _Pnode)
    {
        return (std.ListNodeOwner**)_Pnode;
    }

    /// <summary>
    /// Dereferences self's first field and returns the address 8 bytes past it, the node's second
    /// pointer-sized field. self must already hold a valid node pointer.
    /// </summary>
    internal static unsafe std.ListNodeOwner** GetNodeSlotAddress(std.tl* self)
    {
        return (std.ListNodeOwner**)(*(byte**)self + 8);
    }

    /// <summary>
    /// Strict ordering: true only when CompareStrings returns a negative value, so two equal
    /// strings give false whichever order they are passed in.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LessThanWString(std.tl* self, Bentley.WString* _Left, Bentley.WString* _Right)
    {
        return 0 > CompareStrings((Bentley.Bstdcxx.StringStorage*)_Left, (Bentley.Bstdcxx.StringStorage*)_Right);
    }

    internal static unsafe std.ListNodeOwner** ReinterpretNodeAsListNodeOwnerPtr(std.ListNodeOwner* _Pnode)
    {
        return (std.ListNodeOwner**)_Pnode;
    }

    internal static unsafe std.tr* ReinterpretNodeListOwnerAsTr(std.NodeListOwner* self)
    {
        return (std.tr*)self;
    }

    /// <summary>
    /// Pure retyping of the owner address; no field is read.
    /// </summary>
    internal static unsafe std.IteratorBase2* ReinterpretNodeListOwnerAsIteratorBase2(std.NodeListOwner* self)
    {
        return (std.IteratorBase2*)self;
    }

    internal static unsafe std.tu* ReinterpretTtAsTu(std.tt* self)
    {
        return (std.tu*)self;
    }

    internal static unsafe std.IteratorBase2* ReinterpretTtAsIteratorBase2(std.tt* self)
    {
        return (std.IteratorBase2*)self;
    }

    internal static unsafe std.tr* ReinterpretTuAsTrAlt(std.tu* self)
    {
        return (std.tr*)self;
    }

    internal static unsafe Bentley.WString* IdentityWString(Bentley.WString* _Arg)
    {
        return _Arg;
    }

    internal static unsafe DGNSharedCellDefinition** IdentitySharedCellDefinitionPtr(DGNSharedCellDefinition** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.th* IdentityTh(std.th* _Arg)
    {
        return _Arg;
    }

    internal static unsafe DGNCellInstance** IdentityCellInstanceRef(DGNCellInstance** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Null-guarded copy of one cell-instance pointer; the allocator argument is not used.
    /// </summary>
    internal static unsafe void AssignCellInstanceLink(std.lw* _Al, DGNCellInstance** _Ptr, DGNCellInstance** value)
    {
        if (_Ptr != null)
        {
            *_Ptr = *value;
        }
    }

    internal static unsafe DGNCellInstance** IdentityCellInstanceRefAlt(DGNCellInstance** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void AssignCellInstanceLinkAlt(std.lw* _Al, DGNCellInstance** _Ptr, DGNCellInstance** value)
    {
        if (_Ptr != null)
        {
            *_Ptr = *value;
        }
    }

    internal static unsafe void AssignCellInstanceLinkB(std.lw* self, DGNCellInstance** _Ptr, DGNCellInstance** value)
    {
        if (_Ptr != null)
        {
            *_Ptr = *value;
        }
    }

    internal static unsafe void AssignCellInstanceLinkC(std.lw* self, DGNCellInstance** _Ptr, DGNCellInstance** value)
    {
        if (_Ptr != null)
        {
            *_Ptr = *value;
        }
    }

    /// <summary>
    /// Advances self in place through IncrementTreeIterator on its SetBase view and returns the
    /// same pointer; no memory is released here.
    /// </summary>
    internal static unsafe std.ti* DestroyNodeAndReturn(std.ti* self)
    {
        IncrementTreeIterator((std.SetBase*)self);
        return self;
    }

    internal static unsafe std.tx* ReinterpretNodeListOwnerAsTx(std.NodeListOwner* self)
    {
        return (std.tx*)self;
    }

    internal static unsafe void DeallocateNodes(std.NodeListOwner* self, std.ListNodeOwner* _Pnode)
    {
        // This frees exactly one 48-byte node. The size must match the one passed to Allocate when
        // the node was allocated.
        Deallocate(_Pnode, 1ul, 48ul);
    }

    internal static unsafe std.tx* ReinterpretTuAsTx(std.tu* self)
    {
        return (std.tx*)self;
    }

    /// <summary>
    /// Same in-place advance as DestroyNodeAndReturn, reached through a SetIterator.
    /// </summary>
    internal static unsafe std.SetIterator* DestroyHeadAndReturn(std.SetIterator* self)
    {
        IncrementTreeIterator((std.SetBase*)self);
        return self;
    }

    /// <summary>
    /// Counterpart of AllocateNodeBlock; self is unused, so any tx view of the container can
    /// release the block.
    /// </summary>
    internal static unsafe void DeallocateNodeBlock(std.tx* self, std.ListNodeOwner* _Ptr, ulong _Count)
    {
        Deallocate(_Ptr, _Count, 48ul);
    }

    internal static unsafe std.ListNodeOwner* AllocateNodeBlock(std.tx* self, ulong _Count)
    {
        // The true flag is passed to Allocate with every node allocation here. Each block must be
        // released through Deallocate with the same count and the 48-byte size.
        return (std.ListNodeOwner*)Allocate(_Count, 48ul, true);
    }

    /// <summary>
    /// Returns the pointer stored in self's first field, whereas GetNodeSlotAddress and
    /// GetNodeSentinelSlot offset into the node that pointer addresses.
    /// </summary>
    internal static unsafe std.ListNodeOwner** GetNodeHeadPointer(std.tl* self)
    {
        return *(std.ListNodeOwner***)self;
    }

    /// <summary>
    /// Same 48-byte node allocation as AllocateNodeBlock through a ty view; release it with
    /// DeallocateNodeArray and the same count.
    /// </summary>
    internal static unsafe std.ListNodeOwner* AllocateNodeArray(std.ty* self, ulong _Count)
    {
        return (std.ListNodeOwner*)Allocate(_Count, 48ul, true);
    }

    internal static unsafe void DeallocateNodeArray(std.ty* self, std.ListNodeOwner* _Ptr, ulong _Count)
    {
        Deallocate(_Ptr, _Count, 48ul);
    }

    internal static unsafe std.tj* IdentityTjPointerAlt(std.tj* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns self; the first and last bounds are ignored.
    /// </summary>
    internal static unsafe std._Really_trivial_ptr_iterator_tag* IdentityPointerIteratorTag(std._Really_trivial_ptr_iterator_tag* self, DGNCellInstance*** first, DGNCellInstance*** last)
    {
        return self;
    }

    internal static unsafe std.ListNodeOwner** IdentityNodePointerPtr(std.ListNodeOwner** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Empty body: the slot at _Ptr is left as it is and nothing is freed.
    /// </summary>
    internal static unsafe void DestroyNodeRange(std.tx* self, std.ListNodeOwner** _Ptr)
    {
    }

    /// <summary>
    /// Null-guarded copy of one node pointer from *value into *_Ptr.
    /// </summary>
    internal static unsafe void AssignNodePointerRange(std.tx* self, std.ListNodeOwner** _Ptr, std.ListNodeOwner** value)
    {
        if (_Ptr != null)
        {
            *_Ptr = *value;
        }
    }

    /// <summary>
    /// Only runs RebindString with zero on the value slot; the node memory itself is not freed
    /// here.
    /// </summary>
    internal static unsafe void DeallocateHeadBlock(std.tx* self, std.tj* _Ptr)
    {
        RebindString((Bentley.Bstdcxx.StringStorage*)_Ptr, 0L);
    }

    /// <summary>
    /// Returns the address 16 bytes into the node that self points to, its third pointer-sized
    /// field.
    /// </summary>
    internal static unsafe std.ListNodeOwner** GetNodeSentinelSlot(std.tl* self)
    {
        return (std.ListNodeOwner**)(*(byte**)self + 16);
    }

    /// <summary>
    /// Returns a fixed bound whatever self holds; GetNodeMaxSizeNil, GetAllocatorMaxSize and
    /// GetAllocatorMaxSizeAlt return the same constant.
    /// </summary>
    internal static unsafe ulong GetNodeMaxSize(std.tl* self)
    {
        return 384307168202282325ul;
    }

    internal static unsafe ulong GetNodeMaxSizeNil(std.tx* self, std.NilTag nil)
    {
        return 384307168202282325ul;
    }

    internal static unsafe std.tx* ReinterpretNodeListOwnerAsTxAlt(std.NodeListOwner* self)
    {
        return (std.tx*)self;
    }

    internal static unsafe std.tx* ReinterpretTuAsTxAlt(std.tu* self)
    {
        return (std.tx*)self;
    }

    internal static unsafe ulong GetAllocatorMaxSize(std.ty* _Al)
    {
        return 384307168202282325ul;
    }

    internal static unsafe ulong GetAllocatorMaxSizeAlt(std.ty* self)
    {
        return 384307168202282325ul;
    }

    /// <summary>
    /// Returns _Node unchanged; value is never written into the node.
    /// </summary>
    internal static unsafe std.ListNodeOwner* PassThroughNode(std.tl* self, std.ListNodeOwner* _Node, std.tj* value)
    {
        return _Node;
    }

    internal static unsafe std.ti* IdentityTi(std.ti* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ti* IdentityTiAlt(std.ti* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Empty: the slot is left untouched.
    /// </summary>
    internal static unsafe void DestroyNodeRangeAlt(std.ty* _Al, std.ListNodeOwner** _Ptr)
    {
    }

    internal static unsafe std.ListNodeOwner** IdentityNodePointerPtrAlt(std.ListNodeOwner** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Null-guarded node-pointer copy, identical to AssignNodePointerRange apart from the allocator
    /// type.
    /// </summary>
    internal static unsafe void AssignNodePointerRangeAlt(std.ty* _Al, std.ListNodeOwner** _Ptr, std.ListNodeOwner** value)
    {
        if (_Ptr != null)
        {
            *_Ptr = *value;
        }
    }

    /// <summary>
    /// Same RebindString-with-zero step as DeallocateHeadBlock.
    /// </summary>
    internal static unsafe void DeallocateBlockAlt(std.ty* _Al, std.tj* _Ptr)
    {
        RebindString((Bentley.Bstdcxx.StringStorage*)_Ptr, 0L);
    }

    internal static unsafe void DestroyNodeRangeB(std.ty* self, std.ListNodeOwner** _Ptr)
    {
    }

    internal static unsafe void AssignNodePointerRangeB(std.ty* self, std.ListNodeOwner** _Ptr, std.ListNodeOwner** value)
    {
        if (_Ptr != null)
        {
            *_Ptr = *value;
        }
    }

    internal static unsafe void DeallocateBlockB(std.ty* self, std.tj* _Ptr)
    {
        RebindString((Bentley.Bstdcxx.StringStorage*)_Ptr, 0L);
    }

    /// <summary>
    /// Runs RebindString with zero on the 16-byte object, then frees it with delete only when bit 0
    /// of flags is set. Flags 1 releases the memory and flags 0 leaves it to the caller. self is
    /// returned either way, so after a flags-1 call the result must not be dereferenced.
    /// </summary>
    internal static unsafe void* DestroyAndOptionallyFree(std.tj* self, uint flags)
    {
        RebindString((Bentley.Bstdcxx.StringStorage*)self, 0L);
        if ((flags & 1u) != 0u)
        {
            delete(self, 16ul);
        }
        return self;
    }

    /// <summary>
    /// The in-place step of DestroyAndOptionallyFree without the delete.
    /// </summary>
    internal static unsafe void DestroyBlock(std.tj* self)
    {
        RebindString((Bentley.Bstdcxx.StringStorage*)self, 0L);
    }

    /// <summary>
    /// Hands self as target and other as source to ShareString, then returns self so assignments
    /// can chain.
    /// </summary>
    internal static unsafe Bentley.WString* AssignWString2(Bentley.WString* self, Bentley.WString* other)
    {
        ShareString((Bentley.Bstdcxx.StringStorage*)self, (Bentley.Bstdcxx.StringStorage*)other);
        return self;
    }

    internal static unsafe DGNSharedCellDefinition** IdentitySharedCellDefinitionPtrAlt(DGNSharedCellDefinition** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Destruct always runs; the 112-byte block is deleted only when bit 0 of flags is set. The
    /// size given to delete must match the attachment's allocation.
    /// </summary>
    internal static unsafe void* DestroyAttachment(DGNAttachment* self, uint flags)
    {
        Destruct(self);
        if ((flags & 1u) != 0u)
        {
            delete(self, 112ul);
        }
        return self;
    }

    /// <summary>
    /// Narrow-string form of DestroyBlock: RebindNarrowString with zero, and no memory is freed
    /// here.
    /// </summary>
    internal static unsafe void DestroyUtf8String(Bentley.Utf8String* self)
    {
        RebindNarrowString((Bentley.Bstdcxx.eg*)self, 0L);
    }

    internal static unsafe Bentley.DgnPlatform.ElementHandle* AssignElementHandle2(Bentley.DgnPlatform.ElementHandle* self, Bentley.DgnPlatform.ElementHandle* from)
    {
        // Self-assignment returns early. Without this check, ReleaseElementHandle would release the
        // handle before it is copied onto itself.
        if (self == from)
        {
            return self;
        }
        // The old contents of self are released first, then CopyElementHandle fills self from
        // from, and its return value goes to the caller.
        ReleaseElementHandle(self);
        return CopyElementHandle(self, from);
    }

    /// <summary>
    /// Retypes the vector to its storage base for DestroyVector; ReleaseStoragePointArray,
    /// ReleaseStorageParamArray and the two int variants below do the same for their element types.
    /// </summary>
    internal static unsafe void DestroyMeshAnnotationVector(Bentley.MeshAnnotationVector* self)
    {
        DestroyVector((Bentley.Bstdcxx.gv*)self);
    }

    internal static unsafe void ReleaseStoragePointArray(Bentley.PointArray* self)
    {
        DestroyVector((Bentley.Bstdcxx.StrokeList*)self);
    }

    internal static unsafe void ReleaseStorageParamArray(Bentley.ParamArray* self)
    {
        DestroyVector((Bentley.Bstdcxx.nh*)self);
    }

    /// <summary>
    /// Delegates the copy to AssignIntVector on the ul view of both operands and returns self.
    /// </summary>
    internal static unsafe Bentley.BlockedVectorInt* AssignBlockedVectorInt(Bentley.BlockedVectorInt* self, Bentley.BlockedVectorInt* other)
    {
        AssignIntVector((Bentley.ul*)self, (Bentley.ul*)other);
        return self;
    }

    internal static unsafe void DestroyBlockedVectorInt(Bentley.BlockedVectorInt* self)
    {
        DestroyVector((Bentley.Bstdcxx.uu*)self);
    }

    internal static unsafe void DestroyBlockedVectorIntBase(Bentley.ul* self)
    {
        DestroyVector((Bentley.Bstdcxx.uu*)self);
    }

    /// <summary>
    /// Always reports true; self is not inspected.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CanProcess(ElementGraphicsProcessor* self)
    {
        return true;
    }

    /// <summary>
    /// Ignores self and flag and returns false, while SetProcessorFlag below returns true for the
    /// same inputs.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SetProcessorFlagFalse(ElementGraphicsProcessor* self, [MarshalAs(UnmanagedType.U1)] bool flag)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SetProcessorFlag(ElementGraphicsProcessor* self, [MarshalAs(UnmanagedType.U1)] bool flag)
    {
        return true;
    }

    /// <summary>
    /// Clears the list through ClearMaterialMaps and returns the same list pointer for chaining.
    /// </summary>
    internal static unsafe Bentley.MaterialMapList* ClearMaterialMapListAndReturn(Bentley.MaterialMapList* self)
    {
        ClearMaterialMaps(self);
        return self;
    }

    /// <summary>
    /// Returns the MaterialMap pointer kept in self's first field.
    /// </summary>
    internal static unsafe Bentley.DgnPlatform.MaterialMap* GetMaterialMap(Bentley.up* self)
    {
        return *(Bentley.DgnPlatform.MaterialMap**)self;
    }

    /// <summary>
    /// Compares the raw 64-bit addresses in each iterator's first field; EqualPointers below
    /// returns the exact opposite for the same pair.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NotEqualPointers(std.uq* self, std.uq* _Right)
    {
        return *(long*)self != *(long*)_Right;
    }

    /// <summary>
    /// Adds 8 bytes to the stored address, one pointer-sized slot in a 64-bit process, so the
    /// iterator moves to the next GraphicCurve pointer.
    /// </summary>
    internal static unsafe std.ur* AdvanceIterator(std.ur* self)
    {
        *(long*)self = *(long*)self + 8L;
        return self;
    }

    /// <summary>
    /// Returns the current slot address, not the curve; the caller reads the GraphicCurve pointer
    /// through it.
    /// </summary>
    internal static unsafe GraphicCurve** DereferenceGraphicCurve(std.ur* self)
    {
        return *(GraphicCurve***)self;
    }

    /// <summary>
    /// Copies self's position into target, so target is the destination, and returns target.
    /// </summary>
    internal static unsafe std.ur* CopyIteratorFrom(std.gh* self, std.ur* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    /// <summary>
    /// Reads the array base from self's first field and adds _Pos elements, so _Pos 2 gives the
    /// base plus 16 bytes. _Pos is not checked against any size.
    /// </summary>
    internal static unsafe GraphicMesh** GetGraphicMeshAt(std.gk* self, ulong _Pos)
    {
        return *(GraphicMesh***)self + _Pos;
    }

    /// <summary>
    /// Each wrapper accessor here returns the one pointer kept in the wrapper's first field, and a
    /// zero field comes back as null.
    /// </summary>
    internal static unsafe Bentley.IPolyfaceConstruction* GetPolyfaceConstruction(Bentley.FacetBuffer* self)
    {
        return *(Bentley.IPolyfaceConstruction**)self;
    }

    /// <summary>
    /// True when the stored options pointer is zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNullFacetOptions(Bentley.FacetArray* self)
    {
        return 0L == *(long*)self;
    }

    internal static unsafe Bentley.IFacetOptions* GetFacetOptions(Bentley.FacetArray* self)
    {
        return *(Bentley.IFacetOptions**)self;
    }

    internal static unsafe Bentley.IFacetOptions* GetFacetOptionsAlt(Bentley.FacetArray* self)
    {
        return *(Bentley.IFacetOptions**)self;
    }

    internal static unsafe Bentley.gw* IdentityGw(Bentley.gw* self)
    {
        return self;
    }

    internal static unsafe Bentley.uv* IdentityUv(Bentley.uv* self)
    {
        return self;
    }

    internal static unsafe Bentley.ob* IdentityOb(Bentley.ob* self)
    {
        return self;
    }

    internal static unsafe Bentley.PolyfaceHeader* GetPolyfaceHeader(Bentley.IndexArray* self)
    {
        return *(Bentley.PolyfaceHeader**)self;
    }

    internal static unsafe Bentley.PolyfaceHeader* GetPolyfaceHeaderAlt(Bentley.IndexArray* self)
    {
        return *(Bentley.PolyfaceHeader**)self;
    }

    /// <summary>
    /// True when the stored curve-vector pointer is non-zero; checking this first keeps
    /// GetCurveVector from handing back null unseen.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasCurveVector(Bentley.he* self)
    {
        return 0L != *(long*)self;
    }

    internal static unsafe Bentley.CurveVector* GetCurveVector(Bentley.he* self)
    {
        return *(Bentley.CurveVector**)self;
    }

    internal static unsafe Bentley.CurveVector* GetCurveVectorAlt(Bentley.he* self)
    {
        return *(Bentley.CurveVector**)self;
    }

    internal static unsafe Bentley.ICurvePrimitive* GetCurvePrimitive(Bentley.SegmentList* self)
    {
        return *(Bentley.ICurvePrimitive**)self;
    }

    /// <summary>
    /// RebindNarrowString with zero on the base view, matching DestroyUtf8String.
    /// </summary>
    internal static unsafe void DestroyUtf8StringBase(Bentley.Bstdcxx.eg* self)
    {
        RebindNarrowString(self, 0L);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualPointers(std.uq* self, std.uq* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    /// <summary>
    /// Same 8-byte step as AdvanceIterator on a uq iterator.
    /// </summary>
    internal static unsafe std.uq* AdvanceIteratorAlt(std.uq* self)
    {
        *(long*)self = *(long*)self + 8L;
        return self;
    }

    internal static unsafe GraphicCurve** DereferenceGraphicCurveAlt(std.uq* self)
    {
        return *(GraphicCurve***)self;
    }

    /// <summary>
    /// Stores _Parg as the iterator position; _Pvector is ignored, so nothing ties the iterator to
    /// a container.
    /// </summary>
    internal static unsafe std.ur* AssignIteratorFromPointer(std.ur* self, GraphicCurve** _Parg, std._Container_base0* _Pvector)
    {
        *(GraphicCurve***)self = _Parg;
        return self;
    }

    /// <summary>
    /// True when the stored pointer is non-zero, the opposite of IsNullFacetOptions on the same
    /// object, so its result means the options are present.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNullFacetOptionsAlt(Bentley.FacetArray* self)
    {
        return 0L != *(long*)self;
    }

    internal static unsafe Bentley.MeshAnnotation* GetMeshAnnotation(Bentley.Bstdcxx.gv* self)
    {
        return *(Bentley.MeshAnnotation**)self;
    }

    /// <summary>
    /// Frees _Size annotations as _Size times 72 bytes; 3 annotations give bentleyAllocator_free
    /// 216 bytes. The count must match the allocation.
    /// </summary>
    internal static unsafe void DeallocateMeshAnnotations(Bentley.gw* self, Bentley.MeshAnnotation* _Ptr, ulong _Size)
    {
        bentleyAllocator_free(_Ptr, _Size * 72ul);
    }

    internal static unsafe std.kv* GetKvPointer(Bentley.Bstdcxx.gx* self)
    {
        return *(std.kv**)self;
    }

    /// <summary>
    /// Byte count is _Size times 32, so 5 entries release 160 bytes.
    /// </summary>
    internal static unsafe void DeallocateKv(Bentley.gy* self, std.kv* _Ptr, ulong _Size)
    {
        bentleyAllocator_free(_Ptr, _Size * 32ul);
    }

    internal static unsafe std.kw* GetKwPointer(Bentley.Bstdcxx.gz* self)
    {
        return *(std.kw**)self;
    }

    /// <summary>
    /// Byte count is _Size times 16, so 4 entries release 64 bytes.
    /// </summary>
    internal static unsafe void DeallocateKw(Bentley.ha* self, std.kw* _Ptr, ulong _Size)
    {
        bentleyAllocator_free(_Ptr, _Size * 16ul);
    }

    internal static unsafe int* GetIntPointer(Bentley.Bstdcxx.uu* self)
    {
        return *(int**)self;
    }

    internal static unsafe int* GetIntPointerAlt(Bentley.Bstdcxx.uu* self)
    {
        return *(int**)self;
    }

    /// <summary>
    /// Returns value unchanged; self is not read.
    /// </summary>
    internal static unsafe Bentley.uv* ReturnIteratorArg(Bentley.Bstdcxx.uu* self, Bentley.uv* value)
    {
        return value;
    }

    /// <summary>
    /// Byte count is _Size times 4, so 10 ints release 40 bytes; pairs with AllocateInts and
    /// AllocateIntsUnhinted.
    /// </summary>
    internal static unsafe void DeallocateInts(Bentley.uv* self, int* _Ptr, ulong _Size)
    {
        bentleyAllocator_free(_Ptr, _Size * 4ul);
    }

    internal static unsafe Bentley.DVec3d* GetDVec3dPointer(Bentley.Bstdcxx.nh* self)
    {
        return *(Bentley.DVec3d**)self;
    }

    internal static unsafe Bentley.DVec3d* GetDVec3dPointerAlt(Bentley.Bstdcxx.nh* self)
    {
        return *(Bentley.DVec3d**)self;
    }

    internal static unsafe Bentley.oa* ReturnOaArg(Bentley.Bstdcxx.nh* self, Bentley.oa* value)
    {
        return value;
    }

    /// <summary>
    /// Byte count is _Size times 24, three doubles per DVec3d; 2 vectors release 48 bytes.
    /// </summary>
    internal static unsafe void DeallocateDVec3ds(Bentley.oa* self, Bentley.DVec3d* _Ptr, ulong _Size)
    {
        bentleyAllocator_free(_Ptr, _Size * 24ul);
    }

    internal static unsafe Bentley.DPoint3d* GetDPoint3dPointer(Bentley.Bstdcxx.StrokeList* self)
    {
        return *(Bentley.DPoint3d**)self;
    }

    internal static unsafe Bentley.DPoint3d* GetDPoint3dPointerAlt(Bentley.Bstdcxx.StrokeList* self)
    {
        return *(Bentley.DPoint3d**)self;
    }

    internal static unsafe Bentley.ob* ReturnObArg(Bentley.Bstdcxx.StrokeList* self, Bentley.ob* value)
    {
        return value;
    }

    /// <summary>
    /// Byte count is _Size times 24, so 100 points release 2400 bytes; pairs with
    /// AllocateDPoint3ds.
    /// </summary>
    internal static unsafe void DeallocateDPoint3ds(Bentley.ob* self, Bentley.DPoint3d* _Ptr, ulong _Size)
    {
        bentleyAllocator_free(_Ptr, _Size * 24ul);
    }

    /// <summary>
    /// Exchanges only the stored pointers through a temporary; neither header is copied or
    /// released, so each wrapper ends up holding the other's header.
    /// </summary>
    internal static unsafe void SwapPolyfaceHeaders(Bentley.IndexArray* self, Bentley.IndexArray* rhs)
    {
        Bentley.PolyfaceHeader* temp = *(Bentley.PolyfaceHeader**)self;
        *(Bentley.PolyfaceHeader**)self = *(Bentley.PolyfaceHeader**)rhs;
        *(Bentley.PolyfaceHeader**)rhs = temp;
    }

    /// <summary>
    /// Takes rhs's pointer and sets rhs to null so only self holds it; whatever self held before is
    /// overwritten without any release call.
    /// </summary>
    internal static unsafe Bentley.IndexArray* MovePolyfaceHeader(Bentley.IndexArray* self, Bentley.IndexArray* rhs)
    {
        *(Bentley.PolyfaceHeader**)self = *(Bentley.PolyfaceHeader**)rhs;
        *(Bentley.PolyfaceHeader**)rhs = null;
        return self;
    }

    /// <summary>
    /// True when the first byte of self is non-zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasFlagSet(Bentley.uw* self)
    {
        return *(byte*)self != 0;
    }

    /// <summary>
    /// Empty: neither iterator is touched.
    /// </summary>
    internal static unsafe void DestroyUqPair(std.uq* self, std.uq* other)
    {
    }

    internal static unsafe std.uq* AssignIteratorFromPointerAlt(std.uq* self, GraphicCurve** _Parg, std._Container_base0* _Pvector)
    {
        *(GraphicCurve***)self = _Parg;
        return self;
    }

    /// <summary>
    /// Returns __ptr unchanged and ignores self; the kv, kw, int, DVec3d and DPoint3d variants
    /// below follow the same pattern.
    /// </summary>
    internal static unsafe Bentley.MeshAnnotation* ReturnMeshAnnotationPtr(Bentley.Bstdcxx.gv* self, Bentley.MeshAnnotation* __ptr)
    {
        return __ptr;
    }

    internal static unsafe std.kv* ReturnKvPtr(Bentley.Bstdcxx.gx* self, std.kv* __ptr)
    {
        return __ptr;
    }

    internal static unsafe std.kw* ReturnKwPtr(Bentley.Bstdcxx.gz* self, std.kw* __ptr)
    {
        return __ptr;
    }

    internal static unsafe int* ReturnIntPtr(Bentley.Bstdcxx.uu* self, int* __ptr)
    {
        return __ptr;
    }

    internal static unsafe int* ReturnIntPtrAlt(Bentley.Bstdcxx.uu* self, int* __ptr)
    {
        return __ptr;
    }

    /// <summary>
    /// Copies nothing: other is ignored and self is returned as it is.
    /// </summary>
    internal static unsafe Bentley.uv* AssignUv(Bentley.uv* self, Bentley.uv* other)
    {
        return self;
    }

    internal static unsafe Bentley.DVec3d* ReturnDVec3dPtr(Bentley.Bstdcxx.nh* self, Bentley.DVec3d* __ptr)
    {
        return __ptr;
    }

    internal static unsafe Bentley.DVec3d* ReturnDVec3dPtrAlt(Bentley.Bstdcxx.nh* self, Bentley.DVec3d* __ptr)
    {
        return __ptr;
    }

    internal static unsafe Bentley.DPoint3d* ReturnDPoint3dPtr(Bentley.Bstdcxx.StrokeList* self, Bentley.DPoint3d* __ptr)
    {
        return __ptr;
    }

    internal static unsafe Bentley.DPoint3d* ReturnDPoint3dPtrAlt(Bentley.Bstdcxx.StrokeList* self, Bentley.DPoint3d* __ptr)
    {
        return __ptr;
    }

    /// <summary>
    /// Element offset from the stored base: index 2 gives the base plus 48 bytes. The index is not
    /// checked.
    /// </summary>
    internal static unsafe Bentley.DPoint3d* OffsetDPoint3d(Bentley.Bstdcxx.StrokeList* self, ulong index)
    {
        return *(Bentley.DPoint3d**)self + index;
    }

    /// <summary>
    /// Same element offset for 24-byte DVec3d entries.
    /// </summary>
    internal static unsafe Bentley.DVec3d* OffsetDVec3d(Bentley.Bstdcxx.nh* self, ulong index)
    {
        return *(Bentley.DVec3d**)self + index;
    }

    /// <summary>
    /// Offset in ints, so index 2 moves 8 bytes from the base.
    /// </summary>
    internal static unsafe int* OffsetInt(Bentley.Bstdcxx.uu* self, ulong index)
    {
        return *(int**)self + index;
    }

    internal static unsafe Bentley.IndexArray* IdentityIndexArray(Bentley.IndexArray* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Bentley.PolyfaceHeader** IdentityPolyfaceHeaderPtr(Bentley.PolyfaceHeader** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the first field of self retyped as a SegmentList pointer.
    /// </summary>
    internal static unsafe Bentley.SegmentList* GetCurvePrimitiveFromUt(Bentley.Bstdcxx.ut* self)
    {
        return *(Bentley.SegmentList**)self;
    }

    /// <summary>
    /// Forwards _Ptr to DeleteMeshAnnotation with flags 0; self is unused.
    /// </summary>
    internal static unsafe void DestroyMeshAnnotation(Bentley.gw* self, Bentley.MeshAnnotation* _Ptr)
    {
        DeleteMeshAnnotation(_Ptr, 0u);
    }

    /// <summary>
    /// Empty: no per-element teardown, so the slot memory is left unchanged.
    /// </summary>
    internal static unsafe void DestroyKvBlock(Bentley.gy* self, std.kv* _Ptr)
    {
    }

    internal static unsafe void DestroyKwBlock(Bentley.ha* self, std.kw* _Ptr)
    {
    }

    internal static unsafe void DestroyIntBlock(Bentley.uv* self, int* _Ptr)
    {
    }

    internal static unsafe void DestroyDVec3dBlock(Bentley.oa* self, Bentley.DVec3d* _Ptr)
    {
    }

    internal static unsafe Bentley.DPoint2d* GetDPoint2dPointer(Bentley.Bstdcxx.qy* self)
    {
        return *(Bentley.DPoint2d**)self;
    }

    internal static unsafe void DestroyDPoint3dBlock(Bentley.ob* self, Bentley.DPoint3d* _Ptr)
    {
    }

    internal static unsafe void DestroyKzBlock(Bentley.nw* self, bc__rw.kz* _Ptr)
    {
    }

    internal static unsafe void DestroyKzObject(bc__rw.kz* self)
    {
    }

    /// <summary>
    /// _Size is already a byte count, so it reaches bentleyAllocator_free without scaling.
    /// </summary>
    internal static unsafe void DeallocateBytes(Bentley.hm* self, sbyte* _Ptr, ulong _Size)
    {
        bentleyAllocator_free(_Ptr, _Size);
    }

    internal static unsafe Bentley.SegmentList* ReturnSegmentListArg(Bentley.Bstdcxx.ut* self, Bentley.SegmentList* __ptr)
    {
        return __ptr;
    }

    internal static unsafe Bentley.DPoint2d* ReturnDPoint2dPtr(Bentley.Bstdcxx.qy* self, Bentley.DPoint2d* __ptr)
    {
        return __ptr;
    }

    /// <summary>
    /// Returns self; other is ignored.
    /// </summary>
    internal static unsafe Bentley.nw* IdentityNw(Bentley.nw* self, Bentley.hm* other)
    {
        return self;
    }

    /// <summary>
    /// Returns the pointer whose target is larger; on a tie such as 5 and 5, _Left is returned, so
    /// the first argument wins equal values.
    /// </summary>
    internal static unsafe ulong* MaxUlongPointer(ulong* _Left, ulong* _Right)
    {
        ulong* result;
        if (*_Left >= *_Right)
        {
            result = _Left;
        }
        else
        {
            result = _Right;
        }
        return result;
    }

    /// <summary>
    /// Writes *_Val into *_Ptr only when _Ptr is non-null; self is unused.
    /// </summary>
    internal static unsafe void AssignIntIfNotNull(Bentley.uv* self, int* _Ptr, int* _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    internal static unsafe Bentley.DPoint3d* IdentityDPoint3dSrc(Bentley.DPoint3d* _Src)
    {
        return _Src;
    }

    internal static unsafe Bentley.DVec3d* IdentityDVec3dSrc(Bentley.DVec3d* _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Fixed caps per element type: the int views uu and uv share one constant, and the 24-byte
    /// views nh, StrokeList, oa and ob share another.
    /// </summary>
    internal static unsafe ulong GetUuMaxSize(Bentley.Bstdcxx.uu* self)
    {
        return 4611686018427387903ul;
    }

    internal static unsafe ulong GetNhMaxSize(Bentley.Bstdcxx.nh* self)
    {
        return 768614336404564650ul;
    }

    internal static unsafe ulong GetStrokeListMaxSize(Bentley.Bstdcxx.StrokeList* self)
    {
        return 768614336404564650ul;
    }

    internal static unsafe ulong GetUvMaxSize(Bentley.uv* self)
    {
        return 4611686018427387903ul;
    }

    internal static unsafe ulong GetOaMaxSize(Bentley.oa* self)
    {
        return 768614336404564650ul;
    }

    internal static unsafe ulong GetObMaxSize(Bentley.ob* self)
    {
        return 768614336404564650ul;
    }

    internal static unsafe Bentley.DPoint3d* CopyDPoint3dRange(Bentley.DPoint3d* _First, Bentley.DPoint3d* _Last, Bentley.DPoint3d* _Dest)
    {
        // CopyElements copies the range and returns the destination end.
        return CopyElements(_First, _Last, _Dest);
    }

    /// <summary>
    /// Empty; the tag only selects this overload.
    /// </summary>
    internal static void DoNothingIteratorTag(std.cj tag)
    {
    }

    /// <summary>
    /// Returns true for any pair of arguments without reading either.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReturnTrueDPoint3d(Bentley.ob* left, Bentley.ob* right)
    {
        return true;
    }

    internal static unsafe Bentley.DVec3d* CopyDVec3dRange(Bentley.DVec3d* _First, Bentley.DVec3d* _Last, Bentley.DVec3d* _Dest)
    {
        return CopyElements(_First, _Last, _Dest);
    }

    internal static void DoNothingIteratorTagAlt(std.cj tag)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReturnTrueDVec3d(Bentley.oa* left, Bentley.oa* right)
    {
        return true;
    }

    /// <summary>
    /// The int range goes to CopyElements, and its returned pointer is passed back unchanged.
    /// </summary>
    internal static unsafe int* CopyIntRange(int* _First, int* _Last, int* _Dest)
    {
        return CopyElements(_First, _Last, _Dest);
    }

    internal static void DoNothingIteratorTagB(std.cj tag)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReturnTrueUv(Bentley.uv* left, Bentley.uv* right)
    {
        return true;
    }

    /// <summary>
    /// Writes _Src into *_Dest and returns _Dest.
    /// </summary>
    internal static unsafe Bentley.DPoint3d** AssignDPoint3dPtr(Bentley.DPoint3d** _Dest, Bentley.DPoint3d* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal static unsafe Bentley.DVec3d** AssignDVec3dPtr(Bentley.DVec3d** _Dest, Bentley.DVec3d* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    /// <summary>
    /// Requests _Count times 4 bytes; hint is ignored, so this matches AllocateIntsUnhinted. For 10
    /// ints the request is 40 bytes, released with DeallocateInts and the same count.
    /// </summary>
    internal static unsafe int* AllocateInts(Bentley.uv* self, ulong _Count, void* hint)
    {
        return (int*)bentleyAllocator_malloc(_Count * 4ul);
    }

    /// <summary>
    /// Requests _Count times 24 bytes; hint is ignored. Release the block with DeallocateDVec3ds
    /// and the same count.
    /// </summary>
    internal static unsafe Bentley.DVec3d* AllocateDVec3ds(Bentley.oa* self, ulong _Count, void* hint)
    {
        return (Bentley.DVec3d*)bentleyAllocator_malloc(_Count * 24ul);
    }

    /// <summary>
    /// Requests _Count times 24 bytes, so 100 points need 2400. hint is ignored.
    /// </summary>
    internal static unsafe Bentley.DPoint3d* AllocateDPoint3ds(Bentley.ob* self, ulong _Count, void* hint)
    {
        return (Bentley.DPoint3d*)bentleyAllocator_malloc(_Count * 24ul);
    }

    /// <summary>
    /// Same request as AllocateInts without the hint parameter.
    /// </summary>
    internal static unsafe int* AllocateIntsUnhinted(Bentley.uv* self, ulong _Count)
    {
        return (int*)bentleyAllocator_malloc(_Count * 4ul);
    }

    internal static unsafe Bentley.DVec3d* AllocateDVec3dsUnhinted(Bentley.oa* self, ulong _Count)
    {
        return (Bentley.DVec3d*)bentleyAllocator_malloc(_Count * 24ul);
    }

    internal static unsafe Bentley.DPoint3d* AllocateDPoint3dsUnhinted(Bentley.ob* self, ulong _Count)
    {
        return (Bentley.DPoint3d*)bentleyAllocator_malloc(_Count * 24ul);
    }

    /// <summary>
    /// Picks the next capacity: roughly 1.62 times the size (1656/1024), but never less than size
    /// plus 32. The low 10 bits and the rest are scaled separately, so no single product is as
    /// large as size times 1656. Example: 100 scales to 165600 &gt;&gt; 10 = 161, which beats 132;
    /// 20 scales to 32, so 52 wins; 0 gives 32.
    /// </summary>
    internal static unsafe ulong GetDPoint3dGrowthSize(ulong __size, Bentley.Bstdcxx.StrokeList* container)
    {
        ulong grown = ((__size & 1023ul) * 1656ul >> 10) + (__size >> 10) * 1656ul;
        // __size is reused for the minimum candidate; the original value is not needed once grown
        // is known.
        __size = __size + 32ul;
        ulong result;
        if (__size <= grown)
        {
            result = grown;
        }
        else
        {
            result = __size;
        }
        return result;
    }

    /// <summary>
    /// Same formula as GetDPoint3dGrowthSize; for 1024 only the high part contributes, 1656, which
    /// beats 1056.
    /// </summary>
    internal static unsafe ulong GetDVec3dGrowthSize(ulong __size, Bentley.Bstdcxx.nh* container)
    {
        ulong grown = ((__size & 1023ul) * 1656ul >> 10) + (__size >> 10) * 1656ul;
        __size = __size + 32ul;
        ulong result;
        if (__size <= grown)
        {
            result = grown;
        }
        else
        {
            result = __size;
        }
        return result;
    }

    /// <summary>
    /// Same formula again; 2048 scales to 3312, larger than 2080.
    /// </summary>
    internal static unsafe ulong GetIntGrowthSize(ulong __size, Bentley.Bstdcxx.uu* container)
    {
        ulong grown = ((__size & 1023ul) * 1656ul >> 10) + (__size >> 10) * 1656ul;
        __size = __size + 32ul;
        ulong result;
        if (__size <= grown)
        {
            result = grown;
        }
        else
        {
            result = __size;
        }
        return result;
    }

    /// <summary>
    /// Returns self; both bounds are ignored.
    /// </summary>
    internal static unsafe std._Really_trivial_ptr_iterator_tag* IdentityDPoint3dIteratorTag(std._Really_trivial_ptr_iterator_tag* self, Bentley.DPoint3d** first, Bentley.DPoint3d** last)
    {
        return self;
    }

    internal static unsafe std._Really_trivial_ptr_iterator_tag* IdentityDVec3dIteratorTag(std._Really_trivial_ptr_iterator_tag* self, Bentley.DVec3d** first, Bentley.DVec3d** last)
    {
        return self;
    }

    internal static unsafe int* IdentityIntPtr(int* _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Moves the pointer held at _Where by _Off ints, so _Off 3 advances 12 bytes; the new position
    /// is written back through _Where, not returned.
    /// </summary>
    internal static unsafe void AdvanceIntPointer(int** _Where, ulong _Off)
    {
        *_Where = *_Where + _Off;
    }

    /// <summary>
    /// Same triple as CopyIntRange but handed to CopyElementsAlt, whose result is returned
    /// unchanged.
    /// </summary>
    internal static unsafe int* CopyIntRangeAlt(int* _First, int* _Last, int* _Dest)
    {
        return CopyElementsAlt(_First, _Last, _Dest);
    }

    internal static void DoNothingIteratorTagC(std.cj tag)
    {
    }

    /// <summary>
    /// Moves by _Off DVec3d entries, so 3 advances 72 bytes.
    /// </summary>
    internal static unsafe void AdvanceDVec3dPointer(Bentley.DVec3d** _Where, ulong _Off)
    {
        *_Where = *_Where + _Off;
    }

    internal static unsafe Bentley.DVec3d* CopyDVec3dRangeAlt(Bentley.DVec3d* _First, Bentley.DVec3d* _Last, Bentley.DVec3d* _Dest)
    {
        return CopyElementsAlt(_First, _Last, _Dest);
    }

    internal static void DoNothingIteratorTagD(std.cj tag)
    {
    }

    /// <summary>
    /// Moves by _Off DPoint3d entries, 24 bytes each.
    /// </summary>
    internal static unsafe void AdvanceDPoint3dPointer(Bentley.DPoint3d** _Where, ulong _Off)
    {
        *_Where = *_Where + _Off;
    }

    internal static unsafe Bentley.DPoint3d* CopyDPoint3dRangeAlt(Bentley.DPoint3d* _First, Bentley.DPoint3d* _Last, Bentley.DPoint3d* _Dest)
    {
        return CopyElementsAlt(_First, _Last, _Dest);
    }

    internal static void DoNothingIteratorTagE(std.cj tag)
    {
    }

    /// <summary>
    /// Writes _Src into *_Dest and returns _Dest, the int form of AssignDPoint3dPtr.
    /// </summary>
    internal static unsafe int** AssignIntPtr(int** _Dest, int* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    /// <summary>
    /// The tag only selects this overload; the body is the same in-place addition as
    /// AdvanceIntPointer.
    /// </summary>
    internal static unsafe void AdvanceIntPointerRandomAccess(int** _Where, ulong _Off, std.random_access_iterator_tag tag)
    {
        *_Where = *_Where + _Off;
    }

    internal static unsafe void AdvanceDVec3dPointerRandomAccess(Bentley.DVec3d** _Where, ulong _Off, std.random_access_iterator_tag tag)
    {
        *_Where = *_Where + _Off;
    }

    internal static unsafe void AdvanceDPoint3dPointerRandomAccess(Bentley.DPoint3d** _Where, ulong _Off, std.random_access_iterator_tag tag)
    {
        *_Where = *_Where + _Off;
    }

    /// <summary>
    /// Returns self; first and last are not read.
    /// </summary>
    internal static unsafe std._Really_trivial_ptr_iterator_tag* IdentityIntIteratorTag(std._Really_trivial_ptr_iterator_tag* self, int** first, int** last)
    {
        return self;
    }

    /// <summary>
    /// Returns _Src unchanged.
    /// </summary>
    internal static unsafe int* IdentityIntPtrAlt(int* _Src)
    {
        return _Src;
    }
}
