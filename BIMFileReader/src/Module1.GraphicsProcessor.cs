/*
 * Unsafe helpers that work on native memory laid out as C++ objects. They cover character and byte
 * moves built on memmove, exception-pointer copy and destroy, wrappers that share, copy or clear
 * string storage, and element-handle setup and release. They also supply a default set of
 * graphics-processor callbacks and the per-type pieces of vectors, tree iterators and allocators.
 * Iterators and many handles keep a pointer in their first 8 bytes, so helpers compare, step and
 * dereference that word directly. Tree-node iterators reach their stored value 32 bytes past the
 * node address. Vector buffers come from Allocate with an element size and go back through
 * Deallocate with the same count and size.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Wide characters are 2 bytes, so the count is scaled to bytes before memmove: moving 5
    /// characters asks for 10 bytes. The pointer memmove returns is cast back to char*.
    /// </summary>
    internal static unsafe char* wmemmove(char* _S1, char* _S2, ulong _N)
    {
        return (char*)memmove(_S1, _S2, _N * 2UL);
    }

    internal static unsafe void DestroyExceptionPtr(std.exception_ptr* self)
    {
        __ExceptionPtrDestroy(self);
    }

    /// <summary>
    /// Copies _Rhs into self through __ExceptionPtrCopy, then returns self so the call can be used
    /// like an assignment expression.
    /// </summary>
    internal static unsafe std.exception_ptr* CopyExceptionPtr(std.exception_ptr* self, std.exception_ptr* _Rhs)
    {
        __ExceptionPtrCopy(self, _Rhs);
        return self;
    }

    /// <summary>
    /// Placement form of new. No memory is obtained: _Size is ignored and the caller-supplied
    /// _Where comes back unchanged, so the caller owns the storage.
    /// </summary>
    internal static unsafe void* @new(ulong _Size, void* _Where)
    {
        return _Where;
    }

    /// <summary>
    /// Matching placement delete. Placement new allocated nothing, so there is nothing here to
    /// release.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* place)
    {
    }

    /// <summary>
    /// Unlike wmemmove, a zero count returns _First1 without calling memmove, so neither pointer is
    /// touched when there is nothing to move. Otherwise the count is doubled into bytes: 3
    /// characters become 6 bytes.
    /// </summary>
    internal static unsafe char* MoveWideChars(char* _First1, char* _First2, ulong _Count)
    {
        return _Count == 0UL ? _First1 : (char*)memmove(_First1, _First2, _Count * 2UL);
    }

    /// <summary>
    /// Copies one 2-byte character by reading and writing it as a ushort. No length or terminator
    /// is involved.
    /// </summary>
    internal static unsafe void CopyWideChar(char* _Left, char* _Right)
    {
        *(ushort*)(_Left) = *(ushort*)(_Right);
    }

    /// <summary>
    /// Byte counterpart of MoveWideChars. The count is already in bytes, and a zero count skips
    /// memmove and returns _First1.
    /// </summary>
    internal static unsafe sbyte* MoveBytes(sbyte* _First1, sbyte* _First2, ulong _Count)
    {
        return _Count == 0UL ? _First1 : (sbyte*)memmove(_First1, _First2, _Count);
    }

    internal static unsafe void CopyByte(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    internal static unsafe void InitContainerBase0(std._Container_base0* self)
    {
    }

    internal static unsafe void AssignContainerBase0(std._Container_base0* self, std._Container_base0* other)
    {
    }

    internal static unsafe void InitIteratorBase0(std._Iterator_base0* self, void* container)
    {
    }

    /// <summary>
    /// Zeroes the leading 8-byte word of self and returns it. other is never read, so nothing from
    /// the source's leading word carries over.
    /// </summary>
    internal static unsafe std._Container_base12* ResetContainerBase12(std._Container_base12* self, std._Container_base12* other)
    {
        *(long*)(self) = 0L;
        return self;
    }

    /// <summary>
    /// Copies the parent's leading 8-byte word into the iterator. With a null parent the iterator
    /// is left as it was rather than cleared.
    /// </summary>
    internal static unsafe void BindIteratorBase12(std._Iterator_base12* self, std._Container_base12* _Parent)
    {
        if (_Parent != null)
            *(long*)(self) = *(long*)(_Parent);
    }

    /// <summary>
    /// This assignment helper and the similar ones that follow return self without reading other,
    /// so self keeps its previous bytes.
    /// </summary>
    internal static unsafe std.ds* AssignDs(std.ds* self, std.ds* other)
    {
        return self;
    }

    internal static unsafe std.ConstructArgs* AssignConstructArgs(std.ConstructArgs* self, std.ConstructArgs* other)
    {
        return self;
    }

    /// <summary>
    /// Rebinds the storage behind the WString with length 0, which leaves the string empty.
    /// </summary>
    internal static unsafe void ClearWString(Bentley.WString* self)
    {
        RebindString((Bentley.Bstdcxx.StringStorage*)(self), 0L);
    }

    internal static unsafe Bentley.ei* AssignEi(Bentley.ei* self, Bentley.ei* other)
    {
        return self;
    }

    internal static unsafe Bentley.ej* AssignEj(Bentley.ej* self, Bentley.ej* other)
    {
        return self;
    }

    internal static unsafe Bentley.ek* AssignEk(Bentley.ek* self, Bentley.ek* other)
    {
        return self;
    }

    internal static unsafe Bentley.el* AssignEl(Bentley.el* self, Bentley.el* other)
    {
        return self;
    }

    /// <summary>
    /// Assignment shares other's storage through ShareString instead of copying characters.
    /// CopyWString, by contrast, goes through CopyString.
    /// </summary>
    internal static unsafe Bentley.WString* AssignWString(Bentley.WString* self, Bentley.WString* other)
    {
        ShareString((Bentley.Bstdcxx.StringStorage*)(self), (Bentley.Bstdcxx.StringStorage*)(other));
        return self;
    }

    /// <summary>
    /// Links self to from through ChainXAttributeNodes and returns self so calls can be chained.
    /// </summary>
    internal static unsafe Bentley.DgnPlatform.XAttributeHandle.Node* AssignXAttributeNode(Bentley.DgnPlatform.XAttributeHandle.Node* self, Bentley.DgnPlatform.XAttributeHandle.Node* from)
    {
        ChainXAttributeNodes(self, from);
        return self;
    }

    /// <summary>
    /// Binds the handle to no element reference, passing null for both arguments, which yields an
    /// empty handle that can be bound later. DisposeElementHandle is the matching release.
    /// </summary>
    internal static unsafe Bentley.DgnPlatform.ElementHandle* InitElementHandle(Bentley.DgnPlatform.ElementHandle* self)
    {
        BindElementRef(self, null, null);
        return self;
    }

    internal static unsafe void DisposeElementHandle(Bentley.DgnPlatform.ElementHandle* self)
    {
        ReleaseElementHandle(self);
    }

    internal static unsafe Bentley.DgnPlatform.ElementHandle* AssignElementHandle(Bentley.DgnPlatform.ElementHandle* self, Bentley.DgnPlatform.ElementHandle* from)
    {
        CopyElementHandle(self, from);
        return self;
    }

    /// <summary>
    /// Looks up the handler with FindMissingHandler using no missing-handler permissions, then
    /// passes that result to the other GetDisplayHandler overload, whose return value is returned.
    /// </summary>
    internal static unsafe Bentley.DgnPlatform.DisplayHandler* GetDisplayHandler(Bentley.DgnPlatform.ElementHandle* self)
    {
        return GetDisplayHandler(FindMissingHandler(self, Bentley.DgnPlatform.MissingHandlerPermissions.None));
    }

    /// <summary>
    /// The edit handle is passed as a pointer to its ElementHandle base. Init and dispose therefore
    /// reuse BindElementRef and ReleaseElementHandle, just as the plain handle helpers do.
    /// </summary>
    internal static unsafe Bentley.DgnPlatform.EditElementHandle* InitEditElementHandle(Bentley.DgnPlatform.EditElementHandle* self)
    {
        BindElementRef((Bentley.DgnPlatform.ElementHandle*)(self), null, null);
        return self;
    }

    internal static unsafe void DisposeEditElementHandle(Bentley.DgnPlatform.EditElementHandle* self)
    {
        ReleaseElementHandle((Bentley.DgnPlatform.ElementHandle*)(self));
    }

    /// <summary>
    /// Zeroes only the first 4 bytes of the color definition. Any bytes after that are left as they
    /// were.
    /// </summary>
    internal static unsafe Bentley.DgnPlatform.IntColorDef* InitIntColorDef(Bentley.DgnPlatform.IntColorDef* self)
    {
        *(int*)(self) = 0;
        return self;
    }

    /// <summary>
    /// Default processor callbacks start here. None of them reads self: default processing and
    /// line-style application are declined, while drawing is accepted.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ShouldUseDefaultProcessing(Bentley.DgnPlatform.IElementGraphicsProcessor* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ShouldApplyLineStyle(Bentley.DgnPlatform.IElementGraphicsProcessor* self, Bentley.DgnPlatform.ILineStyle* lsStyle)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ShouldDrawElement(Bentley.DgnPlatform.IElementGraphicsProcessor* self)
    {
        return true;
    }

    /// <summary>
    /// Echoes its argument, so polyface mode is on exactly when the caller asks for it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SetPolyfaceMode(Bentley.DgnPlatform.IElementGraphicsProcessor* self, [MarshalAs(UnmanagedType.U1)] bool isPolyface)
    {
        return isPolyface;
    }

    /// <summary>
    /// Returns true whatever value isCurved has.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ProcessCurvedSurface(Bentley.DgnPlatform.IElementGraphicsProcessor* self, [MarshalAs(UnmanagedType.U1)] bool isCurved)
    {
        return true;
    }

    /// <summary>
    /// The context, transform, symbology, display-parameter and deactivate callbacks have empty
    /// bodies and leave their arguments untouched.
    /// </summary>
    internal static unsafe void ActivateViewContext(Bentley.DgnPlatform.IElementGraphicsProcessor* self, Bentley.DgnPlatform.ViewContext* context)
    {
    }

    internal static unsafe void ApplyTransform(Bentley.DgnPlatform.IElementGraphicsProcessor* self, Bentley.Transform* trans)
    {
    }

    internal static unsafe void ApplyMaterialSymbology(Bentley.DgnPlatform.IElementGraphicsProcessor* self, Bentley.DgnPlatform.ElemMatSymb* matSymb)
    {
    }

    internal static unsafe void ApplyDisplayParams(Bentley.DgnPlatform.IElementGraphicsProcessor* self, Bentley.DgnPlatform.ElemDisplayParams* displayParams)
    {
    }

    /// <summary>
    /// Text reports SUCCESS without reading text. The curve, curve-vector, solid, B-spline surface,
    /// solid-kernel and polyface callbacks below each report ERROR regardless of input.
    /// </summary>
    internal static unsafe Bentley.BentleyStatus ProcessText(Bentley.DgnPlatform.IElementGraphicsProcessor* self, Bentley.DgnPlatform.TextString* text)
    {
        return Bentley.BentleyStatus.SUCCESS;
    }

    internal static unsafe Bentley.BentleyStatus ProcessCurvePrimitive(Bentley.DgnPlatform.IElementGraphicsProcessor* self, Bentley.ICurvePrimitive* curve, [MarshalAs(UnmanagedType.U1)] bool isClosed, [MarshalAs(UnmanagedType.U1)] bool isFilled)
    {
        return Bentley.BentleyStatus.ERROR;
    }

    internal static unsafe Bentley.BentleyStatus ProcessCurveVector(Bentley.DgnPlatform.IElementGraphicsProcessor* self, Bentley.CurveVector* curves, [MarshalAs(UnmanagedType.U1)] bool isFilled)
    {
        return Bentley.BentleyStatus.ERROR;
    }

    internal static unsafe Bentley.BentleyStatus ProcessSolidPrimitive(Bentley.DgnPlatform.IElementGraphicsProcessor* self, Bentley.ISolidPrimitive* primitive)
    {
        return Bentley.BentleyStatus.ERROR;
    }

    internal static unsafe Bentley.BentleyStatus ProcessBsplineSurface(Bentley.DgnPlatform.IElementGraphicsProcessor* self, Bentley.MSBsplineSurface* surface)
    {
        return Bentley.BentleyStatus.ERROR;
    }

    internal static unsafe Bentley.BentleyStatus ProcessSolidKernelEntity(Bentley.DgnPlatform.IElementGraphicsProcessor* self, Bentley.DgnPlatform.ISolidKernelEntity* entity, Bentley.DgnPlatform.IFaceMaterialAttachments* attachments)
    {
        return Bentley.BentleyStatus.ERROR;
    }

    internal static unsafe Bentley.BentleyStatus ProcessPolyfaceQuery(Bentley.DgnPlatform.IElementGraphicsProcessor* self, Bentley.PolyfaceQuery* meshData, [MarshalAs(UnmanagedType.U1)] bool isFilled)
    {
        return Bentley.BentleyStatus.ERROR;
    }

    /// <summary>
    /// No facet options are supplied, so callers receive null.
    /// </summary>
    internal static unsafe Bentley.IFacetOptions* GetFacetOptions(Bentley.DgnPlatform.IElementGraphicsProcessor* self)
    {
        return null;
    }

    /// <summary>
    /// The draw purpose is fixed at ModelFacet for every call.
    /// </summary>
    internal static unsafe Bentley.DgnPlatform.DrawPurpose GetDrawPurpose(Bentley.DgnPlatform.IElementGraphicsProcessor* self)
    {
        return Bentley.DgnPlatform.DrawPurpose.ModelFacet;
    }

    internal static unsafe void DeactivateViewContext(Bentley.DgnPlatform.IElementGraphicsProcessor* self, Bentley.DgnPlatform.ViewContext* context)
    {
    }

    /// <summary>
    /// The cell id is the first 8 bytes of DGNCellInstance. SetCellId writes that same word,
    /// reinterpreting the unsigned id as signed without changing its bits, so a round trip returns
    /// the original value.
    /// </summary>
    internal static unsafe ulong GetCellId(DGNCellInstance* self)
    {
        return *(ulong*)self;
    }

    internal static unsafe void SetCellId(DGNCellInstance* self, ulong cellId)
    {
        *(long*)(self) = (long)cellId;
    }

    /// <summary>
    /// Copies through CopyString, whereas AssignWString shares the storage instead.
    /// </summary>
    internal static unsafe Bentley.WString* CopyWString(Bentley.WString* self, Bentley.WString* other)
    {
        CopyString((Bentley.Bstdcxx.StringStorage*)(self), (Bentley.Bstdcxx.StringStorage*)(other));
        return self;
    }

    /// <summary>
    /// Node iterators hold a node pointer in their first word, and the stored value starts 32 bytes
    /// into the node. For example, a node at 0x1000 yields a value pointer of 0x1020.
    /// </summary>
    internal static unsafe std.fe* GetNodeValuePointer(std.fd* self)
    {
        return (std.fe*)(*(long*)(self) + 32L);
    }

    /// <summary>
    /// Two iterators are unequal exactly when their leading pointer words differ; nothing else is
    /// compared. The IsEqual helpers further down use the same test negated.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualBz(std.bz* self, std.bz* _Right)
    {
        return *(long*)(self) != *(long*)(_Right);
    }

    /// <summary>
    /// Copies self's leading word into iterator i and returns i, so i refers to whatever node that
    /// word names.
    /// </summary>
    internal static unsafe std.fd* CopyNodeIterator(std.cr* self, std.fd* i)
    {
        *(long*)(i) = *(long*)(self);
        return i;
    }

    internal static unsafe std.fg* GetNodeValuePointerFf(std.ff* self)
    {
        return (std.fg*)(*(long*)(self) + 32L);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualFh(std.fh* self, std.fh* _Right)
    {
        return *(long*)(self) != *(long*)(_Right);
    }

    internal static unsafe std.ff* CopyIteratorValueBase(std.ValueBase* self, std.ff* i)
    {
        *(long*)(i) = *(long*)(self);
        return i;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualGc(std.gc* self, std.gc* _Right)
    {
        return *(long*)(self) != *(long*)(_Right);
    }

    /// <summary>
    /// Vector iterators step over 8-byte pointer elements, so one increment adds 8 to the stored
    /// address: 0x3000 becomes 0x3008.
    /// </summary>
    internal static unsafe std.gd* IncrementGd(std.gd* self)
    {
        *(long*)(self) = *(long*)(self) + 8L;
        return self;
    }

    /// <summary>
    /// Returns the address held by the iterator, which is a slot in the array of DGNAttachment
    /// pointers.
    /// </summary>
    internal static unsafe DGNAttachment** GetGdArray(std.gd* self)
    {
        return (DGNAttachment**)*(long*)(self);
    }

    internal static unsafe std.gd* CopyIteratorAttachmentBuffer(std.AttachmentBuffer* self, std.gd* i)
    {
        *(long*)(i) = *(long*)(self);
        return i;
    }

    /// <summary>
    /// Vector cleanup goes through DestroyVector. The other Dispose helpers that call it below work
    /// the same way for their own vector types.
    /// </summary>
    internal static unsafe void DisposeAttachmentBuffer(std.AttachmentBuffer* self)
    {
        DestroyVector(self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualGe(std.ge* self, std.ge* _Right)
    {
        return *(long*)(self) != *(long*)(_Right);
    }

    internal static unsafe std.ge* IncrementGe(std.ge* self)
    {
        *(long*)(self) = *(long*)(self) + 8L;
        return self;
    }

    internal static unsafe DGNCellInstance** GetGeArray(std.ge* self)
    {
        return (DGNCellInstance**)*(long*)(self);
    }

    internal static unsafe std.ge* CopyIteratorEn(std.en* self, std.ge* i)
    {
        *(long*)(i) = *(long*)(self);
        return i;
    }

    internal static unsafe void DisposeEn(std.en* self)
    {
        DestroyVector(self);
    }

    /// <summary>
    /// Reads the processor pointer stored in the handle's first word. GetGraphicsProcessorAlt and
    /// GetGraphicsProcessorAltTwo read the same word.
    /// </summary>
    internal static unsafe ElementGraphicsProcessor* GetGraphicsProcessor(std.ProcessorHandle* self)
    {
        return (ElementGraphicsProcessor*)*(long*)(self);
    }

    internal static unsafe void DisposeGf(std.gf* self)
    {
        DestroyVector(self);
    }

    internal static unsafe void DisposeEy(std.ey* self)
    {
        DestroyVector(self);
    }

    internal static unsafe void DisposeGh(std.gh* self)
    {
        DestroyVector(self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualGi(std.gi* self, std.gi* _Right)
    {
        return *(long*)(self) != *(long*)(_Right);
    }

    internal static unsafe std.gj* IncrementGj(std.gj* self)
    {
        *(long*)(self) = *(long*)(self) + 8L;
        return self;
    }

    internal static unsafe GraphicMesh** GetGjArray(std.gj* self)
    {
        return (GraphicMesh**)*(long*)(self);
    }

    internal static unsafe std.gj* CopyIteratorGk(std.gk* self, std.gj* i)
    {
        *(long*)(i) = *(long*)(self);
        return i;
    }

    internal static unsafe void DisposeGk(std.gk* self)
    {
        DestroyVector(self);
    }

    /// <summary>
    /// Zeroes the leading 8-byte word of the index array and returns it.
    /// </summary>
    internal static unsafe Bentley.IndexArray* InitIndexArray(Bentley.IndexArray* self)
    {
        *(long*)(self) = 0L;
        return self;
    }

    /// <summary>
    /// The storage's first word is the character buffer pointer. The const and non-const accessors
    /// return the same address.
    /// </summary>
    internal static unsafe char* GetStringBuffer(Bentley.Bstdcxx.StringStorage* self)
    {
        return (char*)*(long*)(self);
    }

    internal static unsafe char* GetStringBufferConst(Bentley.Bstdcxx.StringStorage* self)
    {
        return (char*)*(long*)(self);
    }

    /// <summary>
    /// Appends one character through AppendChar and returns the storage so appends can be chained.
    /// </summary>
    internal static unsafe Bentley.Bstdcxx.StringStorage* AppendWChar(Bentley.Bstdcxx.StringStorage* self, [MarshalAs(UnmanagedType.U2)] char value)
    {
        AppendChar(self, value);
        return self;
    }

    /// <summary>
    /// Same rebind to length 0 as ClearWString, but applied to raw storage.
    /// </summary>
    internal static unsafe void ClearStringStorage(Bentley.Bstdcxx.StringStorage* self)
    {
        RebindString(self, 0L);
    }

    internal static unsafe Bentley.hk* InitHk(Bentley.hk* self)
    {
        return self;
    }

    internal static unsafe void DisposeIx(std.ix* self)
    {
    }

    internal static unsafe void DisposeJb(std.jb* self)
    {
    }

    internal static unsafe void DisposeJf(std.jf* self)
    {
    }

    /// <summary>
    /// The identity helpers return their argument unchanged.
    /// </summary>
    internal static unsafe ElementGraphicsProcessor* IdentityProcessor(ElementGraphicsProcessor* _Val)
    {
        return _Val;
    }

    internal static unsafe std.fg* IdentityFg(std.fg* _Val)
    {
        return _Val;
    }

    internal static unsafe std.fe* IdentityFe(std.fe* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Reads the node pointer held in the first word.
    /// </summary>
    internal static unsafe std.jk* GetJjNode(std.jj* self)
    {
        return (std.jk*)*(long*)(self);
    }

    internal static unsafe std.fe* GetNodeValuePointerFd(std.fd* self)
    {
        return (std.fe*)(*(long*)(self) + 32L);
    }

    /// <summary>
    /// Stores only the node pointer and ignores _Plist, so an iterator built here compares equal to
    /// another purely by node.
    /// </summary>
    internal static unsafe std.fd* InitFdNode(std.fd* self, std.jk* _Pnode, std.jl* _Plist)
    {
        *(long*)(self) = (long)_Pnode;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualBz(std.bz* self, std.bz* _Right)
    {
        return *(long*)(self) == *(long*)(_Right);
    }

    /// <summary>
    /// These casts reinterpret the same address as another view of one container. No data moves.
    /// </summary>
    internal static unsafe std.jk** CastJmToJk(std.jm* self)
    {
        return (std.jk**)(self);
    }

    internal static unsafe std.jl* CastJmToJl(std.jm* self)
    {
        return (std.jl*)(self);
    }

    internal static unsafe std.jn* CastJmToJn(std.jm* self)
    {
        return (std.jn*)(self);
    }

    /// <summary>
    /// Frees the node named by self's first word as one 64-byte block. ReleaseJmNode frees a given
    /// node with the same count and size.
    /// </summary>
    internal static unsafe void ReleaseJm(std.jm* self)
    {
        Deallocate((void*)*(long*)(self), 1UL, 64UL);
    }

    /// <summary>
    /// Looks up _Keyval with FindTreeNode, stores the node pointer it returns in i, and returns i.
    /// </summary>
    internal static unsafe std.fd* CopyIteratorFd(std.cr* self, std.fd* i, GraphicMesh** _Keyval)
    {
        *(long*)(i) = (long)FindTreeNode(self, _Keyval);
        return i;
    }

    internal static unsafe MeshParents** CastJoToMeshParents(std.jo* self)
    {
        return (MeshParents**)(self);
    }

    internal static unsafe std.jp* CastJoToJp(std.jo* self)
    {
        return (std.jp*)(self);
    }

    internal static unsafe std.SwapTarget* GetJrNode(std.jr* self)
    {
        return (std.SwapTarget*)*(long*)(self);
    }

    internal static unsafe std.fg* GetNodeValuePointerFfAlt(std.ff* self)
    {
        return (std.fg*)(*(long*)(self) + 32L);
    }

    internal static unsafe std.ff* InitFfNode(std.ff* self, std.SwapTarget* _Pnode, std.jt* _Plist)
    {
        *(long*)(self) = (long)_Pnode;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualFh(std.fh* self, std.fh* _Right)
    {
        return *(long*)(self) == *(long*)(_Right);
    }

    internal static unsafe std.SwapTarget** CastStringBaseToSwapTarget(std.StringBase* self)
    {
        return (std.SwapTarget**)(self);
    }

    internal static unsafe std.jt* CastStringBaseToJt(std.StringBase* self)
    {
        return (std.jt*)(self);
    }

    internal static unsafe std.IteratorBase2* CastStringBaseToIteratorBase2(std.StringBase* self)
    {
        return (std.IteratorBase2*)(self);
    }

    /// <summary>
    /// Same lookup as CopyIteratorFd, but the tree is keyed by a WString.
    /// </summary>
    internal static unsafe std.ff* CopyIteratorValueBaseByKey(std.ValueBase* self, std.ff* i, Bentley.WString* _Keyval)
    {
        *(long*)(i) = (long)FindTreeNode(self, _Keyval);
        return i;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualGc(std.gc* self, std.gc* _Right)
    {
        return *(long*)(self) == *(long*)(_Right);
    }

    /// <summary>
    /// Uses the same 8-byte step as IncrementGd, applied to the gc iterator.
    /// </summary>
    internal static unsafe std.gc* IncrementGc(std.gc* self)
    {
        *(long*)(self) = *(long*)(self) + 8L;
        return self;
    }

    internal static unsafe DGNAttachment** GetGcArray(std.gc* self)
    {
        return (DGNAttachment**)*(long*)(self);
    }

    /// <summary>
    /// Builds a vector iterator from a raw element pointer. The container argument is not recorded.
    /// </summary>
    internal static unsafe std.gd* InitGdFromArray(std.gd* self, DGNAttachment** _Parg, std._Container_base0* _Pvector)
    {
        *(long*)(self) = (long)_Parg;
        return self;
    }

    /// <summary>
    /// Gives Deallocate _Count elements of 8 bytes, matching the 8-byte slots used by the allocate
    /// helpers.
    /// </summary>
    internal static unsafe void ReleaseAttachmentVector(std.AttachmentVector* self, DGNAttachment** _Ptr, ulong _Count)
    {
        Deallocate(_Ptr, _Count, 8UL);
    }

    internal static unsafe DGNAttachment*** CastKfToAttachmentArray(std.kf* self)
    {
        return (DGNAttachment***)(self);
    }

    internal static unsafe DGNAttachment*** CastKfToAttachmentArrayAlt(std.kf* self)
    {
        return (DGNAttachment***)(self);
    }

    internal static unsafe std.kg* CastKfToKg(std.kf* self)
    {
        return (std.kg*)(self);
    }

    internal static unsafe std.AttachmentVector* CastKfToAttachmentVector(std.kf* self)
    {
        return (std.AttachmentVector*)(self);
    }

    internal static unsafe std.AttachmentVector* CastKfToAttachmentVectorAlt(std.kf* self)
    {
        return (std.AttachmentVector*)(self);
    }

    internal static unsafe void DisposeKf(std.kf* self)
    {
    }

    internal static unsafe void DisposeKfAlloc(std.kf* self, std.AttachmentVector* _Al)
    {
    }

    internal static unsafe void AssignRangeAttachmentBuffer(std.AttachmentBuffer* self, DGNAttachment** _First, DGNAttachment** _Last)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualGe(std.ge* self, std.ge* _Right)
    {
        return *(long*)(self) == *(long*)(_Right);
    }

    /// <summary>
    /// Builds a cell-instance vector iterator from a raw pointer; _Pvector is ignored here too.
    /// </summary>
    internal static unsafe std.ge* InitGeFromArray(std.ge* self, DGNCellInstance** _Parg, std._Container_base0* _Pvector)
    {
        *(long*)(self) = (long)_Parg;
        return self;
    }

    /// <summary>
    /// Releases cell-instance pointer slots with the same 8-byte element size.
    /// </summary>
    internal static unsafe void ReleaseKh(std.kh* self, DGNCellInstance** _Ptr, ulong _Count)
    {
        Deallocate(_Ptr, _Count, 8UL);
    }

    internal static unsafe DGNCellInstance*** CastKjToCellInstanceArray(std.kj* self)
    {
        return (DGNCellInstance***)(self);
    }

    internal static unsafe DGNCellInstance*** CastKjToCellInstanceArrayAlt(std.kj* self)
    {
        return (DGNCellInstance***)(self);
    }

    internal static unsafe std.kk* CastKjToKk(std.kj* self)
    {
        return (std.kk*)(self);
    }

    internal static unsafe std.kh* CastKjToKh(std.kj* self)
    {
        return (std.kh*)(self);
    }

    internal static unsafe std.kh* CastKjToKhAlt(std.kj* self)
    {
        return (std.kh*)(self);
    }

    internal static unsafe void DisposeKj(std.kj* self)
    {
    }

    internal static unsafe void DisposeKjAlloc(std.kj* self, std.kh* _Al)
    {
    }

    internal static unsafe void AssignRangeEn(std.en* self, DGNCellInstance** _First, DGNCellInstance** _Last)
    {
    }

    internal static unsafe ElementGraphicsProcessor* GetGraphicsProcessorAlt(std.ProcessorHandle* self)
    {
        return (ElementGraphicsProcessor*)*(long*)(self);
    }

    /// <summary>
    /// Ordering for WString keys that is true only when CompareStrings is negative. Equal strings
    /// therefore compare false in both directions and are treated as the same key.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LessWString(std.IteratorBase2* self, Bentley.WString* _Left, Bentley.WString* _Right)
    {
        return 0 > CompareStrings((Bentley.Bstdcxx.StringStorage*)(_Left), (Bentley.Bstdcxx.StringStorage*)(_Right));
    }

    /// <summary>
    /// Compares the stored GraphicMesh pointers themselves as unsigned values. Order follows memory
    /// address, not mesh content: a key holding 0x10 sorts before one holding 0x20.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LessGraphicMesh(std.jn* self, GraphicMesh** _Left, GraphicMesh** _Right)
    {
        return *(ulong*)_Left < *(ulong*)_Right;
    }

    internal static unsafe void AssignRangeGf(std.gf* self, MeshParents* first, MeshParents* last)
    {
    }

    /// <summary>
    /// Elements in this buffer are 16 bytes each, unlike the 8-byte pointer vectors.
    /// </summary>
    internal static unsafe void ReleaseKl(std.kl* self, std.gg* _Ptr, ulong _Count)
    {
        Deallocate(_Ptr, _Count, 16UL);
    }

    internal static unsafe std.gg** CastKnToGg(std.kn* self)
    {
        return (std.gg**)(self);
    }

    internal static unsafe std.gg** CastKnToGgAlt(std.kn* self)
    {
        return (std.gg**)(self);
    }

    internal static unsafe std.kl* CastKnToKl(std.kn* self)
    {
        return (std.kl*)(self);
    }

    internal static unsafe std.kl* CastKnToKlAlt(std.kn* self)
    {
        return (std.kl*)(self);
    }

    internal static unsafe void DisposeKn(std.kn* self)
    {
    }

    internal static unsafe void DisposeKnAlloc(std.kn* self, std.kl* _Al)
    {
    }

    internal static unsafe void AssignPairEy(std.ey* self, std.gg* first, std.gg* second)
    {
    }

    internal static unsafe void AssignRangeEy(std.ey* self, std.gg* _First, std.gg* _Last)
    {
    }

    /// <summary>
    /// GraphicCurve pointer buffers are released as 8-byte slots.
    /// </summary>
    internal static unsafe void ReleaseKo(std.ko* self, GraphicCurve** _Ptr, ulong _Count)
    {
        Deallocate(_Ptr, _Count, 8UL);
    }

    internal static unsafe GraphicCurve*** CastKqToGraphicCurveArray(std.kq* self)
    {
        return (GraphicCurve***)(self);
    }

    internal static unsafe GraphicCurve*** CastKqToGraphicCurveArrayAlt(std.kq* self)
    {
        return (GraphicCurve***)(self);
    }

    internal static unsafe std.ko* CastKqToKo(std.kq* self)
    {
        return (std.ko*)(self);
    }

    internal static unsafe std.ko* CastKqToKoAlt(std.kq* self)
    {
        return (std.ko*)(self);
    }

    internal static unsafe void DisposeKq(std.kq* self)
    {
    }

    internal static unsafe void DisposeKqAlloc(std.kq* self, std.ko* _Al)
    {
    }

    internal static unsafe void AssignPairGh(std.gh* self, GraphicCurve** first, GraphicCurve** second)
    {
    }

    internal static unsafe void AssignRangeGh(std.gh* self, GraphicCurve** _First, GraphicCurve** _Last)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualGi(std.gi* self, std.gi* _Right)
    {
        return *(long*)(self) == *(long*)(_Right);
    }

    /// <summary>
    /// Same 8-byte step as the other vector iterators, here over GraphicMesh pointers.
    /// </summary>
    internal static unsafe std.gi* IncrementGi(std.gi* self)
    {
        *(long*)(self) = *(long*)(self) + 8L;
        return self;
    }

    internal static unsafe GraphicMesh** GetGiArray(std.gi* self)
    {
        return (GraphicMesh**)*(long*)(self);
    }

    internal static unsafe std.gj* InitGjFromArray(std.gj* self, GraphicMesh** _Parg, std._Container_base0* _Pvector)
    {
        *(long*)(self) = (long)_Parg;
        return self;
    }

    /// <summary>
    /// GraphicMesh pointer buffers are also released as 8-byte slots.
    /// </summary>
    internal static unsafe void ReleaseKr(std.kr* self, GraphicMesh** _Ptr, ulong _Count)
    {
        Deallocate(_Ptr, _Count, 8UL);
    }

    internal static unsafe GraphicMesh*** CastKtToGraphicMeshArray(std.kt* self)
    {
        return (GraphicMesh***)(self);
    }

    internal static unsafe GraphicMesh*** CastKtToGraphicMeshArrayAlt(std.kt* self)
    {
        return (GraphicMesh***)(self);
    }

    internal static unsafe std.ku* CastKtToKu(std.kt* self)
    {
        return (std.ku*)(self);
    }

    internal static unsafe std.kr* CastKtToKr(std.kt* self)
    {
        return (std.kr*)(self);
    }

    internal static unsafe std.kr* CastKtToKrAlt(std.kt* self)
    {
        return (std.kr*)(self);
    }

    internal static unsafe void DisposeKt(std.kt* self)
    {
    }

    internal static unsafe void DisposeKtAlloc(std.kt* self, std.kr* _Al)
    {
    }

    internal static unsafe void AssignPairGk(std.gk* self, GraphicMesh** first, GraphicMesh** second)
    {
    }

    internal static unsafe void AssignRangeGk(std.gk* self, GraphicMesh** _First, GraphicMesh** _Last)
    {
    }

    /// <summary>
    /// Fetches the shared null-reference buffer from the allocator. GetNullRefLc returns the same
    /// buffer typed differently.
    /// </summary>
    internal static unsafe bc__rw.lb* GetNullRefLb()
    {
        return (bc__rw.lb*)bentleyAllocator_getNullRefBuffer();
    }

    /// <summary>
    /// The buffer header sits 24 bytes before the character data the storage points to: data at
    /// 0x2018 gives a header at 0x2000.
    /// </summary>
    internal static unsafe bc__rw.kx* GetBufferHeaderKx(Bentley.Bstdcxx.StringStorage* self)
    {
        return (bc__rw.kx*)(*(long*)(self) - 24L);
    }

    internal static unsafe Bentley.hk* AssignHk(Bentley.hk* self, Bentley.hk* other)
    {
        return self;
    }

    internal static unsafe bc__rw.lc* GetNullRefLc()
    {
        return (bc__rw.lc*)bentleyAllocator_getNullRefBuffer();
    }

    /// <summary>
    /// Same 24-byte step back from the data pointer, for the other storage type.
    /// </summary>
    internal static unsafe bc__rw.kz* GetBufferHeaderKz(Bentley.Bstdcxx.eg* self)
    {
        return (bc__rw.kz*)(*(long*)(self) - 24L);
    }

    internal static unsafe Bentley.hm* AssignHm(Bentley.hm* self, Bentley.hm* other)
    {
        return self;
    }

    internal static unsafe void DisposeJfBxty(std.jf._Bxty* self)
    {
    }

    /// <summary>
    /// Returns i unchanged; self and nil are not read.
    /// </summary>
    internal static unsafe std.lf* InitLfFromNil(std.lf* self, std.lf* i, std.NilTag nil)
    {
        return i;
    }

    internal static unsafe std.lf* CastIxToLf(std.ix* self)
    {
        return (std.lf*)(self);
    }

    internal static unsafe std.lf* CastIxToLfAlt(std.ix* self)
    {
        return (std.lf*)(self);
    }

    internal static unsafe std.ll* CastLkToLl(std.lk* self)
    {
        return (std.ll*)(self);
    }

    internal static unsafe std.jn* CastLkToJn(std.lk* self)
    {
        return (std.jn*)(self);
    }

    internal static unsafe std.jl* CastLlToJl(std.ll* self)
    {
        return (std.jl*)(self);
    }

    internal static unsafe std.fe* GetNodeValuePointerBz(std.bz* self)
    {
        return (std.fe*)(*(long*)(self) + 32L);
    }

    internal static unsafe std.bz* InitBzNode(std.bz* self, std.jk* _Pnode, std.jl* _Plist)
    {
        *(long*)(self) = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Frees the given node as one 64-byte block, the same size ReleaseJm uses.
    /// </summary>
    internal static unsafe void ReleaseJmNode(std.jm* self, std.jk* _Pnode)
    {
        Deallocate(_Pnode, 1UL, 64UL);
    }

    /// <summary>
    /// The value slot itself is the key, so the slot pointer is reinterpreted as GraphicMesh**.
    /// </summary>
    internal static unsafe GraphicMesh** GetGraphicMeshFromValue(std.cr* self, std.fe* _Val)
    {
        return (GraphicMesh**)(_Val);
    }

    internal static unsafe std.jp* CastLmToJp(std.lm* self)
    {
        return (std.jp*)(self);
    }

    /// <summary>
    /// MeshParents elements are 120 bytes each, so freeing 3 reports 3 elements of 120 bytes to
    /// Deallocate.
    /// </summary>
    internal static unsafe void ReleaseJp(std.jp* self, MeshParents* _Ptr, ulong _Count)
    {
        Deallocate(_Ptr, _Count, 120UL);
    }

    internal static unsafe MeshParents** CastJoToMeshParentsAlt(std.jo* self)
    {
        return (MeshParents**)(self);
    }

    internal static unsafe std.ln* CastJoToLn(std.jo* self)
    {
        return (std.ln*)(self);
    }

    internal static unsafe void DisposeJo(std.jo* self)
    {
    }

    internal static unsafe std.lp* CastLoToLp(std.lo* self)
    {
        return (std.lp*)(self);
    }

    internal static unsafe std.IteratorBase2* CastLoToIteratorBase2(std.lo* self)
    {
        return (std.IteratorBase2*)(self);
    }

    internal static unsafe std.jt* CastLpToJt(std.lp* self)
    {
        return (std.jt*)(self);
    }

    internal static unsafe std.fg* GetNodeValuePointerFh(std.fh* self)
    {
        return (std.fg*)(*(long*)(self) + 32L);
    }

    internal static unsafe std.fh* InitFhNode(std.fh* self, std.SwapTarget* _Pnode, std.jt* _Plist)
    {
        *(long*)(self) = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// The value slot is reinterpreted as the WString key it holds.
    /// </summary>
    internal static unsafe Bentley.WString* GetWStringFromFg(std.ValueBase* self, std.fg* _Val)
    {
        return (Bentley.WString*)(_Val);
    }

    internal static unsafe Bentley.fq* AssignFq(Bentley.fq* self, Bentley.fq* other)
    {
        return self;
    }

    internal static unsafe std.kg* CastLtToKg(std.lt* self)
    {
        return (std.kg*)(self);
    }

    internal static unsafe std.AttachmentVector* CastLtToAttachmentVector(std.lt* self)
    {
        return (std.AttachmentVector*)(self);
    }

    internal static unsafe std.AttachmentVector* CastLtToAttachmentVectorAlt(std.lt* self)
    {
        return (std.AttachmentVector*)(self);
    }

    internal static unsafe void AssignGc(std.gc* self, std.gc* other)
    {
    }

    /// <summary>
    /// Same construction as InitGdFromArray, but for the gc iterator.
    /// </summary>
    internal static unsafe std.gc* InitGcFromArray(std.gc* self, DGNAttachment** _Parg, std._Container_base0* _Pvector)
    {
        *(long*)(self) = (long)_Parg;
        return self;
    }

    internal static unsafe DGNAttachment** AllocateAttachmentVectorArray(std.AttachmentVector* self, ulong _Count)
    {
        // Allocates count slots of 8 bytes each; the count should stay within MaxSizeAttachmentBuffer.
        return (DGNAttachment**)Allocate(_Count, 8UL, true);
    }

    internal static unsafe std.kg* CastKfToKgAlt(std.kf* self)
    {
        return (std.kg*)(self);
    }

    /// <summary>
    /// The cap is the largest ulong divided by the 8-byte element size, rounded down: (2^64 − 1) /
    /// 8 = 2^61 − 1. A count at the cap times 8 still fits in a ulong.
    /// </summary>
    internal static unsafe ulong MaxSizeAttachmentBuffer(std.AttachmentBuffer* self)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe void ReleaseAttachmentAllocator(std.AttachmentAllocator* self, DGNAttachment** _Ptr, ulong _Count)
    {
        Deallocate(_Ptr, _Count, 8UL);
    }

    internal static unsafe std.kk* CastLvToKk(std.lv* self)
    {
        return (std.kk*)(self);
    }

    internal static unsafe std.kh* CastLvToKh(std.lv* self)
    {
        return (std.kh*)(self);
    }

    internal static unsafe std.kh* CastLvToKhAlt(std.lv* self)
    {
        return (std.kh*)(self);
    }

    internal static unsafe void AssignGe(std.ge* self, std.ge* other)
    {
    }

    /// <summary>
    /// Cell-instance arrays use the same 8-byte slot allocation as attachment arrays.
    /// </summary>
    internal static unsafe DGNCellInstance** AllocateKhArray(std.kh* self, ulong _Count)
    {
        return (DGNCellInstance**)Allocate(_Count, 8UL, true);
    }

    internal static unsafe std.kk* CastKjToKkAlt(std.kj* self)
    {
        return (std.kk*)(self);
    }

    /// <summary>
    /// Same 8-byte bound as MaxSizeAttachmentBuffer, applied to the cell-instance vector.
    /// </summary>
    internal static unsafe ulong MaxSizeEn(std.en* self)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe void ReleaseLw(std.lw* self, DGNCellInstance** _Ptr, ulong _Count)
    {
        Deallocate(_Ptr, _Count, 8UL);
    }

    internal static unsafe ElementGraphicsProcessor* GetGraphicsProcessorAltTwo(std.ProcessorHandle* self)
    {
        return (ElementGraphicsProcessor*)*(long*)(self);
    }

    /// <summary>
    /// The bound is (2^64 − 1) / 120 rounded down, which matches the 120-byte MeshParents size used
    /// in ReleaseJp. A count at the bound times 120 stays within a ulong.
    /// </summary>
    internal static unsafe ulong MaxSizeGf(std.gf* self)
    {
        return 153722867280912930UL;
    }

    /// <summary>
    /// The last casts reinterpret the same address as the 16-byte element allocator view; no data
    /// moves.
    /// </summary>
    internal static unsafe std.kl* CastLxToKl(std.lx* self)
    {
        return (std.kl*)(self);
    }

    internal static unsafe std.kl* CastLxToKlAlt(std.lx* self)
    {
        return (std.kl*)(self);
    }
}
