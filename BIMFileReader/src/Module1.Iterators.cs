/*
 * Pointer-level helpers in the shared Module1 partial class that sit under the reader's
 * containers: they copy, store, compare and step raw 8-byte positions, allocate and free
 * fixed-size blocks, and run destroy-then-free sequences. Most helpers either return one of their
 * arguments or reinterpret a pointer as another type, so callers can chain them without copying
 * any data. The position helpers share one layout rule: the first 8 bytes of a position hold an
 * address. Store* writes that address, CopyLongTo* duplicates it, Advance* moves it by a fixed
 * stride and Get*Target reads it back. Allocate and Deallocate take the element size from their
 * caller, so each allocate and free pair must pass the same size.
 */
using Bentley;
using Bentley.DgnPlatform;
using std;
using Bentley.Bstdcxx;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

internal partial class Module1
{
	/// <summary>
	/// Writes the character only when the destination is non-null. _Val is dereferenced without a
	/// check, so it must point at a readable char.
	/// </summary>
	internal unsafe static void CopyChar(hk* allocator, char* _Ptr, char* _Val)
	{
		if (_Ptr != null)	{*_Ptr = *_Val;}
	}
	
	/// <summary>
	/// Requests _Count * 2 bytes because a C# char is 2 bytes wide. For example, 10 characters
	/// become a 20-byte request to bentleyAllocator_malloc.
	/// </summary>
	internal unsafe static char* AllocateChars(hk* allocator, ulong _Count)
	{
		return (char*)Module1.bentleyAllocator_malloc(_Count * 2uL);
	}

	/// <summary>
	/// Returns ulong.MaxValue, so this helper sets no size limit of its own.
	/// </summary>
	internal unsafe static ulong GetMaxAllocationSize(hm* allocator)
	{
		return ulong.MaxValue;
	}

	internal unsafe static void CopySByte(hm* allocator, sbyte* _Ptr, sbyte* _Val)
	{
		if (_Ptr != null)	{*_Ptr = *_Val;}
	}

	/// <summary>
	/// Returns _Result as it is and never reads _Right, so the caller gets back the pointer it
	/// passed in first.
	/// </summary>
	internal unsafe static lf* ReturnFirstLf(lf* _Result, lf* _Right)
	{
		return _Result;
	}

	/// <summary>
	/// Returns _Source rather than _Result, so the caller continues with the second pointer.
	/// </summary>
	internal unsafe static mp* ReturnSecondMp(mp* _Result, mp* _Source, NilTag nil)
	{
		return _Source;
	}

	internal unsafe static mu* ReturnMu(mu* self)
	{
		return self;
	}

	/// <summary>
	/// Reinterprets the same address as mp*. Nothing is copied or converted, so both views share
	/// one memory block.
	/// </summary>
	internal unsafe static mp* CastJmToMp(jm* _Left)
	{
		return (mp*)_Left;
	}

	internal unsafe static jp* ReturnSecondJp(jp* _Result, jp* _Source, NilTag nil)
	{
		return _Source;
	}

	/// <summary>
	/// Acts as a copy constructor that hands back _Result without writing to it, so the target
	/// keeps whatever bytes it already had.
	/// </summary>
	[SpecialName]
	internal unsafe static lr* CopyConstructLr(lr* _Result, lr* _Source)
	{
		return _Result;
	}

	/// <summary>
	/// Copies the 8-byte address at the start of iterator into _Result, so both point at the same
	/// element. Stepping _Result afterwards leaves iterator unchanged.
	/// </summary>
	internal unsafe static cp* CopyLongToCp(gf* iterator, cp* _Result)
	{
		*(long*)_Result = *(long*)iterator;
		return _Result;
	}

	internal unsafe static mp* CastLlToMp(ll* _Left)
	{
		return (mp*)_Left;
	}

	internal unsafe static mu* ReturnFirstMu(mu* self, mu* _Al)
	{
		return self;
	}

	/// <summary>
	/// Stores _Arg's address in the first 8 bytes of self. LoadParentsPtr and GetCpTarget read that
	/// slot back, and _Pvector is not consulted.
	/// </summary>
	internal unsafe static cp* StoreParentsPointer(cp* self, MeshParents* _Arg, _Container_base0* _Pvector)
	{
		*((long*)self) = (long)_Arg;
		return self;
	}

	internal unsafe static mq* ReturnFirstMq(mq* _Result, mq* _Al)
	{
		return _Result;
	}

	[SpecialName]
	internal unsafe static mu* CopyConstructMu(mu* _Result, mu* _Source)
	{
		return _Result;
	}

	[SpecialName]
	internal unsafe static mq* CopyConstructMq(mq* _Result, mq* _Source)
	{
		return _Result;
	}

	/// <summary>
	/// Marshals the result as a one-byte bool. It returns true for any two arguments, so every pair
	/// of these objects compares equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualsAttachmentAllocator(AttachmentAllocator* _Left, AttachmentAllocator* _Right)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualsLw(lw* _Left, lw* _Right)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualsLz(lz* _Left, lz* _Right)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualsMc(mc* _Left, mc* _Right)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualsMe(me* _Left, me* _Right)
	{
		return true;
	}

	/// <summary>
	/// Computes max(floor-ish(__size * 1656 / 1024), __size + 8). For __size = 100, growth is
	/// 165600 &gt;&gt; 10 = 161 and 108 &lt;= 161, so the result is 161. For __size = 0, growth is
	/// 0 and the result is 8.
	/// </summary>
	internal unsafe static ulong ComputeAllocationBucket(ulong __size, StringStorage* storage)
	{
		// Multiplies the low 10 bits and the remaining high part separately. The high part is
		// shifted down before it is multiplied, so the product is never formed on the full size.
		// For __size = 2048, the low part gives 0 and the high part gives 2 * 1656 = 3312.
		ulong growth = ((__size & 1023uL) * 1656uL >> 10) + (__size >> 10) * 1656uL;
		// The 8 is added only after growth is computed, so growth always comes from the size as it
		// was passed in.
		__size += 8uL;
		ulong result;
		// Uses <=, so a tie keeps growth. When __size + 8 exceeds growth, which happens for small
		// sizes, the padded size wins.
		if (__size <= growth)
		{
			result = growth;
		}
		else
		{
			result = __size;
		}
		return result;
	}

	internal unsafe static DGNAttachment** ReturnAttachmentPtr(DGNAttachment** _Src)
	{
		return _Src;
	}

	/// <summary>
	/// Writes _Src through _Dest and returns _Dest, so the caller's pointer variable now holds the
	/// new address.
	/// </summary>
	internal unsafe static DGNAttachment*** AssignAttachmentPtr(DGNAttachment*** _Dest, DGNAttachment** _Src)
	{
		(*_Dest) = _Src;
		return _Dest;
	}

	internal unsafe static DGNCellInstance** ReturnCellInstancePtr(DGNCellInstance** _Src)
	{
		return _Src;
	}

	internal unsafe static DGNCellInstance*** AssignCellInstancePtr(DGNCellInstance*** _Dest, DGNCellInstance** _Src)
	{
		(*_Dest) = _Src;
		return _Dest;
	}

	/// <summary>
	/// Has no body; calling it leaves *_Ptr untouched.
	/// </summary>
	internal unsafe static void DestroyGg(lz* allocator, gg* _Ptr)
	{
	}

	internal unsafe static gg* ReturnGgPtr(gg* _Src)
	{
		return _Src;
	}

	internal unsafe static gg** AssignGgPtr(gg** _Dest, gg* _Src)
	{
		(*_Dest) = _Src;
		return _Dest;
	}

	internal unsafe static void CopyCurvePointer(mc* allocator, GraphicCurve** _Ptr, GraphicCurve** _Val)
	{
		if (_Ptr != null)	{*_Ptr = *_Val;}
	}

	/// <summary>
	/// Performs the same single-pointer write as CopyCurvePointer. A move and a copy are identical
	/// here, and the source slot keeps its value.
	/// </summary>
	internal unsafe static void MoveCurvePointer(mc* allocator, GraphicCurve** _Ptr, GraphicCurve** _Val)
	{
		if (_Ptr != null)	{*_Ptr = *_Val;}
	}

	internal unsafe static GraphicCurve** ReturnCurvePtr(GraphicCurve** _Src)
	{
		return _Src;
	}

	internal unsafe static GraphicCurve*** AssignCurvePtr(GraphicCurve*** _Dest, GraphicCurve** _Src)
	{
		(*_Dest) = _Src;
		return _Dest;
	}

	/// <summary>
	/// Null-checks only the destination slot. The source pointer is read unconditionally.
	/// </summary>
	internal unsafe static void CopyMeshPointer(me* allocator, GraphicMesh** _Ptr, GraphicMesh** _Val)
	{
		if (_Ptr != null)	{*_Ptr = *_Val;}
	}

	/// <summary>
	/// Performs the same write as CopyMeshPointer; the source still holds the mesh pointer
	/// afterwards.
	/// </summary>
	internal unsafe static void MoveMeshPointer(me* allocator, GraphicMesh** _Ptr, GraphicMesh** _Val)
	{
		if (_Ptr != null)	{*_Ptr = *_Val;}
	}

	internal unsafe static GraphicMesh** ReturnMeshPtr(GraphicMesh** _Src)
	{
		return _Src;
	}

	internal unsafe static GraphicMesh*** AssignMeshPtr(GraphicMesh*** _Dest, GraphicMesh** _Src)
	{
		(*_Dest) = _Src;
		return _Dest;
	}

	internal unsafe static void DestroySBytePtrRange(mk* allocator, sbyte** _Ptr)
	{
	}

	internal unsafe static void CopySBytePtr(mk* allocator, sbyte** _Ptr, sbyte** _Val)
	{
		if (_Ptr != null)	{*_Ptr = *_Val;}
	}

	internal unsafe static void DestroyJkPtrRange(mu* allocator, jk** _Ptr)
	{
	}

	internal unsafe static MeshParents* ReturnParentsPtr(MeshParents* _Src)
	{
		return _Src;
	}

	internal unsafe static MeshParents** AssignParentsPtr(MeshParents** _Dest, MeshParents* _Src)
	{
		(*_Dest) = _Src;
		return _Dest;
	}

	internal unsafe static void CopyJkPtr(mu* allocator, jk** _Ptr, jk** _Val)
	{
		if (_Ptr != null)	{*_Ptr = *_Val;}
	}

	/// <summary>
	/// Forwards the range [_First, _Last) and the target _Ptr to CopyIntoStorage, with vector
	/// reinterpreted as jp*. The returned pointer comes straight from that call.
	/// </summary>
	internal unsafe static MeshParents* FindParentsInRange(gf* vector, cp _First, cp _Last, MeshParents* _Ptr)
	{
		return Module1.CopyIntoStorage(_First, _Last, _Ptr, (jp*)vector);
	}

	internal unsafe static mp* ReturnFirstMpFromMu(mp* _Result, mu* _Right)
	{
		return _Result;
	}

	internal unsafe static jp* ReturnFirstJpFromMq(jp* _Result, mq* _Right)
	{
		return _Result;
	}

	/// <summary>
	/// Despite its name, this advances the position: it calls IncrementTreeIterator on self
	/// reinterpreted as jj* and returns self for chaining.
	/// </summary>
	internal unsafe static fd* ResetFd(fd* self)
	{
		Module1.IncrementTreeIterator((jj*)self);
		return self;
	}

	/// <summary>
	/// Frees one 64-byte block. The size must match the size the node was allocated with, because
	/// Deallocate takes it from the caller.
	/// </summary>
	internal unsafe static void FreeJmNode(jm* allocator, jk* _Pnode)
	{
		Module1.Deallocate(_Pnode, 1, 64uL);
	}

	internal unsafe static jn* ReturnJn(cr* list, jn* _Result)
	{
		return _Result;
	}

	/// <summary>
	/// Advances self through IncrementTreeIterator viewed as jr*. ResetFfArg is its stepping-back
	/// counterpart.
	/// </summary>
	internal unsafe static ff* ResetFf(ff* self)
	{
		Module1.IncrementTreeIterator((jr*)self);
		return self;
	}

	internal unsafe static StringView* CastStringBaseToStringView(StringBase* self)
	{
		return (StringView*)self;
	}

	internal unsafe static void FreeStringBaseNode(StringBase* allocator, SwapTarget* _Pnode)
	{
		// Frees one 56-byte node, the same size that AllocateSwapTargetNodes uses.
		Module1.Deallocate(_Pnode, 1, 56uL);
	}

	internal unsafe static bz* ResetBz(bz* self)
	{
		Module1.IncrementTreeIterator((jj*)self);
		return self;
	}

	internal unsafe static StringView* CastLpToStringView(lp* _Left)
	{
		return (StringView*)_Left;
	}

	internal unsafe static fh* ResetFh(fh* self)
	{
		Module1.IncrementTreeIterator((jr*)self);
		return self;
	}

	/// <summary>
	/// Frees _Count elements of 56 bytes each. Pair it only with blocks from
	/// AllocateSwapTargetNodes, which uses the same element size.
	/// </summary>
	internal unsafe static void FreeSwapTargetRange(StringView* allocator, SwapTarget* _Ptr, ulong _Count)
	{
		Module1.Deallocate(_Ptr, _Count, 56uL);
	}

	/// <summary>
	/// Allocates _Count elements of 56 bytes, passing true as the third argument to Allocate.
	/// </summary>
	internal unsafe static SwapTarget* AllocateSwapTargetNodes(StringView* allocator, ulong _Count)
	{
		return (SwapTarget*)Module1.Allocate(_Count, 56uL, true);
	}

	/// <summary>
	/// Reads the first 8 bytes of self as an address and returns it as a SwapTarget**.
	/// </summary>
	internal unsafe static SwapTarget** GetValueBaseRootPtr(ValueBase* self)
	{
		return (SwapTarget**)*(long*)self;
	}

	internal unsafe static kl* ReturnKlRange(kl* self, kl* _Source, NilTag nil)
	{
		return _Source;
	}

	/// <summary>
	/// Copies the leading 8-byte address from iterator into _Result, so the new position starts at
	/// the same gg element.
	/// </summary>
	internal unsafe static cs* CopyLongToCs(ey* iterator, cs* _Result)
	{
		*(long*)_Result = *(long*)iterator;
		return _Result;
	}

	[SpecialName]
	internal unsafe static nz* CopyConstructNz(nz* _Result, nz* _Source)
	{
		return _Result;
	}

	[SpecialName]
	internal unsafe static oa* CopyConstructOa(oa* _Result, oa* _Source)
	{
		return _Result;
	}

	[SpecialName]
	internal unsafe static ob* CopyConstructOb(ob* _Result, ob* _Source)
	{
		return _Result;
	}

	[SpecialName]
	internal unsafe static oc* CopyConstructOc(oc* _Result, oc* _Source)
	{
		return _Result;
	}

	internal unsafe static SwapTarget* AllocateSwapTargetOptionalBase(OptionalBase* allocator, ulong _Count)
	{
		// Uses the same 56-byte element size as FreeSwapTargetOptionalBase.
		return (SwapTarget*)Module1.Allocate(_Count, 56uL, true);
	}

	/// <summary>
	/// Releases _Count 56-byte elements, matching AllocateSwapTargetOptionalBase.
	/// </summary>
	internal unsafe static void FreeSwapTargetOptionalBase(OptionalBase* allocator, SwapTarget* _Ptr, ulong _Count)
	{
		Module1.Deallocate(_Ptr, _Count, 56uL);
	}

	/// <summary>
	/// Stores _Parg in the first 8 bytes of self. GetCsTarget and GetCsTargetAlt read that slot
	/// back.
	/// </summary>
	internal unsafe static cs* StoreGgPointerCs(cs* self, gg* _Parg, _Container_base0* _Pvector)
	{
		*((long*)self) = (long)_Parg;
		return self;
	}

	internal unsafe static lz* ReturnFirstLz(lz* self, lz* _Al)
	{
		return self;
	}

	[SpecialName]
	internal unsafe static lz* CopyConstructLz(lz* _Result, lz* _Source)
	{
		return _Result;
	}

	internal unsafe static fe* ReturnFe(fe* _Arg)
	{
		return _Arg;
	}

	internal unsafe static fg* ReturnFg(fg* _Arg)
	{
		return _Arg;
	}

	internal unsafe static _Any_tag* ReturnAnyTag(_Any_tag* self, cl* category)
	{
		return self;
	}

	internal unsafe static _Really_trivial_ptr_iterator_tag* ReturnCurveIteratorTag(_Really_trivial_ptr_iterator_tag* self, GraphicCurve*** _First, GraphicCurve*** _Last)
	{
		return self;
	}

	internal unsafe static _Really_trivial_ptr_iterator_tag* ReturnMeshIteratorTag(_Really_trivial_ptr_iterator_tag* self, GraphicMesh*** _First, GraphicMesh*** _Last)
	{
		return self;
	}

	internal unsafe static mp* ReturnMp(mp* _Arg)
	{
		return _Arg;
	}

	internal unsafe static jp* ReturnJp(jp* _Arg)
	{
		return _Arg;
	}

	internal unsafe static mu* ReturnMuArg(mu* _Arg)
	{
		return _Arg;
	}

	internal unsafe static mq* ReturnMq(mq* _Arg)
	{
		return _Arg;
	}

	internal unsafe static SwapTarget** ReturnSwapTargetPtrPtr(SwapTarget** _Val)
	{
		return _Val;
	}

	internal unsafe static void DestroySwapTargetPtrRange(StringView* allocator, SwapTarget** _Ptr)
	{
	}

	internal unsafe static void CopySwapTargetPtr(StringView* allocator, SwapTarget** _Ptr, SwapTarget** _Val)
	{
		if (_Ptr != null)	{*_Ptr = *_Val;}
	}

	/// <summary>
	/// Destroys the value at _Ptr in place with DestroyStringKeyedValue and does not free its
	/// memory. ResetFgOptionalBase and ResetFgOptionalBaseAlt do the same.
	/// </summary>
	internal unsafe static void ResetFgStringView(StringView* allocator, fg* _Ptr)
	{
		Module1.DestroyStringKeyedValue(_Ptr);
	}

	/// <summary>
	/// Forwards to CopyIntoStorage with the range and target, reinterpreting vector as kl*.
	/// </summary>
	internal unsafe static gg* FindGgInRange(ey* vector, cs _First, cs _Last, gg* _Ptr)
	{
		return Module1.CopyIntoStorage(_First, _Last, _Ptr, (kl*)vector);
	}

	internal unsafe static kl* ReturnKlFromLz(kl* self, lz* _Right)
	{
		return self;
	}

	/// <summary>
	/// Returns a fixed element ceiling; the list argument is not read.
	/// </summary>
	internal unsafe static ulong GetCrMaxSize(cr* list)
	{
		return 288230376151711743uL;
	}

	internal unsafe static jp* ReturnJpRight(jp* self, jp* _Right)
	{
		return self;
	}

	internal unsafe static SwapTarget** GetValueBaseRootEnd(ValueBase* self)
	{
		// Returns the root address plus 16 bytes, read from the first 8 bytes of self.
		// GetValueBaseRootPtr reads the same slot with no offset.
		return (SwapTarget**)((*(long*)self) + 16L);
	}

	internal unsafe static ulong GetValueBaseMaxSize(ValueBase* self)
	{
		return 329406144173384850uL;
	}

	internal unsafe static ulong GetMpMaxSize(mp* allocator, NilTag nil)
	{
		return 288230376151711743uL;
	}

	internal unsafe static ulong GetStringViewMaxSize(StringView* allocator, NilTag nil)
	{
		return 329406144173384850uL;
	}

	internal unsafe static StringView* CastStringBaseToStringViewAlt(StringBase* _Left)
	{
		return (StringView*)_Left;
	}

	internal unsafe static ulong GetMuMaxSize(mu* _Al)
	{
		return 288230376151711743uL;
	}

	internal unsafe static StringView* CastLpToStringViewAlt(lp* _Left)
	{
		return (StringView*)_Left;
	}

	internal unsafe static ulong GetOptionalBaseMaxSize(OptionalBase* _Al)
	{
		return 329406144173384850uL;
	}

	internal unsafe static ulong GetMuMaxCount(mu* allocator)
	{
		return 288230376151711743uL;
	}

	internal unsafe static ulong GetOptionalBaseMaxCount(OptionalBase* allocator)
	{
		return 329406144173384850uL;
	}

	internal unsafe static MeshParents* ReturnMeshParentsArg(MeshParents* _Arg)
	{
		return _Arg;
	}

	internal unsafe static gg* ReturnGgArg(gg* _Arg)
	{
		return _Arg;
	}

	internal unsafe static jk* ReturnNodeJk(cr* list, jk* _Node, fe* unusedValue)
	{
		return _Node;
	}

	internal unsafe static fd* ReturnFd(fd* _Arg)
	{
		return _Arg;
	}

	internal unsafe static fd* ReturnFdArg(fd* _Arg)
	{
		return _Arg;
	}

	internal unsafe static SwapTarget* ReturnSwapTargetNode(ValueBase* self, SwapTarget* _Node, fg* unusedValue)
	{
		return _Node;
	}

	internal unsafe static ff* ReturnFf(ff* _Arg)
	{
		return _Arg;
	}

	internal unsafe static ff* ReturnFfArg(ff* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void DestroySwapTargetOptionalBasePtr(OptionalBase* _Al, SwapTarget** _Ptr)
	{
	}

	internal unsafe static SwapTarget** ReturnSwapTargetPtrArg(SwapTarget** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void CopySwapTargetOptionalBasePtr(OptionalBase* _Al, SwapTarget** _Ptr, SwapTarget** _Val)
	{
		if (_Ptr != null)	{*_Ptr = *_Val;}
	}

	internal unsafe static void ResetFgOptionalBase(OptionalBase* _Al, fg* _Ptr)
	{
		Module1.DestroyStringKeyedValue(_Ptr);
	}

	internal unsafe static kl* ReturnKlArg(kl* _Arg)
	{
		return _Arg;
	}

	internal unsafe static lz* ReturnLzArg(lz* _Arg)
	{
		return _Arg;
	}

	internal unsafe static jp* ReturnJpArg(jp* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reads the 8-byte address stored in _Left and returns it as the MeshParents it points at.
	/// </summary>
	internal unsafe static MeshParents* LoadParentsPtr(cp* _Left)
	{
		return (MeshParents*)*(long*)_Left;
	}

	[SpecialName]
	internal unsafe static OpaqueHeader* CopyConstructOpaqueHeader(OpaqueHeader* self, OpaqueHeader* _Source)
	{
		return self;
	}

	[SpecialName]
	internal unsafe static OpaqueTrailer* CopyConstructOpaqueTrailer(OpaqueTrailer* self, OpaqueTrailer* _Source)
	{
		return self;
	}

	internal unsafe static kl* ReturnKlRight(kl* self, kl* _Right)
	{
		return self;
	}

	internal unsafe static gg* ReturnGgArg2(gg* _Arg)
	{
		return _Arg;
	}

	internal unsafe static MeshParents* ReturnMeshParentsArg2(MeshParents* _Arg)
	{
		return _Arg;
	}

	internal unsafe static _One_then_variadic_args_t* ReturnOneThenVariadicArg(_One_then_variadic_args_t* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Builds a new tree node holding a copy of *_Val by calling NewTreeNode with list viewed as
	/// jm*. copyTag and category do not affect the result.
	/// </summary>
	internal unsafe static jk* CopyConstructCr(cr* list, fe* _Val, cr._Copy_tag copyTag, cj category)
	{
		return Module1.NewTreeNode((jm*)list, _Val);
	}

	internal unsafe static void DestroySwapTargetOptionalBaseRange(OptionalBase* allocator, SwapTarget** _Ptr)
	{
	}

	internal unsafe static void CopySwapTargetOptionalBaseRange(OptionalBase* allocator, SwapTarget** _Ptr, SwapTarget** _Val)
	{
		if (_Ptr != null)	{*_Ptr = *_Val;}
	}

	internal unsafe static void ResetFgOptionalBaseAlt(OptionalBase* allocator, fg* _Ptr)
	{
		Module1.DestroyStringKeyedValue(_Ptr);
	}

	internal unsafe static kl* ReturnKlArg2(kl* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Always destroys the value. It frees the 24-byte block only when bit 0 of flags is set: with
	/// flags = 1 it destroys and frees, and with flags = 0 the memory stays with the caller. It
	/// returns self in both cases.
	/// </summary>
	internal unsafe static void* DeleteFg(fg* self, uint flags)
	{
		Module1.DestroyStringKeyedValue(self);
		if ((flags & 1u) != 0u)
		{
			Module1.delete(self, 24uL);
		}
		return self;
	}

	internal unsafe static mp* ReturnMpRight(mp* self, mp* _Right)
	{
		return self;
	}

	internal unsafe static gg* GetCsTarget(cs* _Left)
	{
		return (gg*)*(long*)_Left;
	}

	internal unsafe static mp* ReturnMpArg(mp* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies the whole contents of _Right into _Left through CopyAssignTree, with both viewed as
	/// cr*. It returns _Left for chaining.
	/// </summary>
	internal unsafe static fa* CopyAssignFa(fa* _Left, fa* _Right)
	{
		Module1.CopyAssignTree((cr*)_Left, (cr*)_Right);
		return _Left;
	}

	internal unsafe static void ReturnVoidJo(jo* _Left, jo* _Right)
	{
	}

	internal unsafe static void ReturnVoidKn(kn* _Left, kn* _Right)
	{
	}

	internal unsafe static void ReturnVoidJm(jm* _Left, jm* _Right)
	{
	}

	internal unsafe static GraphicMesh** ReturnMeshPtrArg(GraphicMesh** _Arg)
	{
		return _Arg;
	}

	internal unsafe static gf* ReturnGfArg(gf* _Arg)
	{
		return _Arg;
	}

	internal unsafe static WString* ReturnWStringArg(WString* _Arg)
	{
		return _Arg;
	}

	internal unsafe static fa* ReturnFaArg(fa* _Arg)
	{
		return _Arg;
	}

	internal unsafe static fa* ReturnFaArg2(fa* _Arg)
	{
		return _Arg;
	}

	internal unsafe static ey* ReturnEyArg(ey* _Arg)
	{
		return _Arg;
	}

	internal unsafe static cr* ReturnCrArg(cr* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void SwapJn(jn* _Left, jn* _Right)
	{
	}

	/// <summary>
	/// Swaps the two stored node pointers, keeping the old left value in a temporary so it is not
	/// lost by the first write.
	/// </summary>
	internal unsafe static void SwapJkPtrs(jk** _Left, jk** _Right)
	{
		jk* saved = *_Left;
		(*_Left) = (*_Right);
		(*_Right) = saved;
	}

	/// <summary>
	/// Has no body; both arguments are left unchanged.
	/// </summary>
	internal unsafe static void SwapJnPtrs(jn* _Left, jn* _Right)
	{
	}

	internal unsafe static void SwapJkPtrsAlt(jk** _Left, jk** _Right)
	{
		jk* saved = *_Left;
		(*_Left) = (*_Right);
		(*_Right) = saved;
	}

	internal unsafe static gg* ReturnGgArg3(gg* _Arg)
	{
		return _Arg;
	}

	internal unsafe static jn* ReturnJnArg(jn* _Arg)
	{
		return _Arg;
	}

	internal unsafe static jk** ReturnJkPtrArg(jk** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Runs Destruct first, then frees 96 bytes only when bit 0 of flags is set. Freeing before
	/// destructing would leave the destructor reading released memory.
	/// </summary>
	internal unsafe static void* DeleteFileReader(DGNFileReader* self, uint flags)
	{
		Module1.Destruct(self);
		if ((flags & 1u) != 0u)
		{
			Module1.delete(self, 96uL);
		}
		return self;
	}

	/// <summary>
	/// Follows the same destroy-then-conditionally-free order as DeleteFileReader, with a 360-byte
	/// block.
	/// </summary>
	internal unsafe static void* DeleteGraphicMesh(GraphicMesh* self, uint flags)
	{
		Module1.Destruct(self);
		if ((flags & 1u) != 0u)
		{
			Module1.delete(self, 360uL);
		}
		return self;
	}

	/// <summary>
	/// Steps the position backward with DecrementTreeIterator, which is the reverse of ResetFd.
	/// </summary>
	internal unsafe static fd* ResetFdArg(fd* self)
	{
		Module1.DecrementTreeIterator((jj*)self);
		return self;
	}

	/// <summary>
	/// Returns true when the two stored addresses differ, so it behaves as an inequality test.
	/// EqualsCpValue is the true-when-equal form.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualsCp(cp* _Left, cp* _Right)
	{
		return *(long*)_Left != *(long*)_Right;
	}

	/// <summary>
	/// Adds 120 to the stored address, so consecutive positions sit 120 bytes apart. For example,
	/// 1000 becomes 1120, and GetTeTarget then reads the MeshParents at 1120.
	/// </summary>
	internal unsafe static te* AdvanceTe(te* self)
	{
		*(long*)self = *(long*)self + 120L;
		return self;
	}
	
	internal unsafe static MeshParents* GetTeTarget(te* self)
	{
		return (MeshParents*)*(long*)self;
	}

	internal unsafe static ff* ResetFfArg(ff* self)
	{
		Module1.DecrementTreeIterator((jr*)self);
		return self;
	}

	internal unsafe static te* CopyLongToTe(gf* iterator, te* _Result)
	{
		*(long*)_Result = *(long*)iterator;
		return _Result;
	}

	/// <summary>
	/// Returns true when the two 8-byte positions differ. EqualsCsValue tests for equality.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualsCs(cs* _Left, cs* _Right)
	{
		return *(long*)_Left != *(long*)_Right;
	}

	/// <summary>
	/// Moves the stored address forward by 16 bytes per step, the stride that GetTfTarget assumes
	/// for gg elements.
	/// </summary>
	internal unsafe static tf* AdvanceTf(tf* self)
	{
		*(long*)self = *(long*)self + 16L;
		return self;
	}

	internal unsafe static gg* GetTfTarget(tf* self)
	{
		return (gg*)*(long*)self;
	}

	internal unsafe static tf* CopyLongToTf(ey* iterator, tf* _Result)
	{
		*(long*)_Result = *(long*)iterator;
		return _Result;
	}

	/// <summary>
	/// Skips the copy when both pointers are the same object, so a self-assignment leaves the
	/// string as it was. Otherwise it calls AssignSubstring with offset 0 and ulong.MaxValue as the
	/// count.
	/// </summary>
	internal unsafe static hp* AssignHp(hp* _Left, hp* _Right)
	{
		if (_Left != _Right)
		{
			Module1.AssignSubstring(_Left, _Right, 0uL, ulong.MaxValue);
		}
		return _Left;
	}

	internal unsafe static void DestroyIw(iw* self)
	{
	}

	internal unsafe static void DestroyJa(ja* self)
	{
	}

	internal unsafe static void DestroyJe(je* self)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualsCpValue(cp* _Left, cp* _Right)
	{
		return *(long*)_Left == *(long*)_Right;
	}

	/// <summary>
	/// Uses the same 120-byte stride as AdvanceTe, so cp and te positions over MeshParents advance
	/// in step.
	/// </summary>
	internal unsafe static cp* AdvanceCp(cp* self)
	{
		*(long*)self = *(long*)self + 120L;
		return self;
	}

	internal unsafe static MeshParents* GetCpTarget(cp* self)
	{
		return (MeshParents*)*(long*)self;
	}

	internal unsafe static te* StoreParentsTe(te* self, MeshParents* _Arg, _Container_base0* _Pvector)
	{
		*((long*)self) = (long)_Arg;
		return self;
	}

	internal unsafe static fh* ResetFhAlt(fh* self)
	{
		Module1.DecrementTreeIterator((jr*)self);
		return self;
	}

	/// <summary>
	/// Reads the address stored in the first 8 bytes of self and frees one 56-byte block there. The
	/// block must have come from a 56-byte allocation such as AllocateSwapTargetNodes.
	/// </summary>
	internal unsafe static void FreeStringBaseRoot(StringBase* self)
	{
		Module1.Deallocate((void*)*(long*)self, 1, 56uL);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualsCsValue(cs* _Left, cs* _Right)
	{
		return *(long*)_Left == *(long*)_Right;
	}

	/// <summary>
	/// Adds 16 to the stored address, matching AdvanceTf, so cs and tf positions over gg stay in
	/// step.
	/// </summary>
	internal unsafe static cs* AdvanceCs(cs* self)
	{
		*(long*)self = *(long*)self + 16L;
		return self;
	}

	internal unsafe static gg* GetCsTargetAlt(cs* self)
	{
		return (gg*)*(long*)self;
	}

	internal unsafe static tf* StoreGgTf(tf* self, gg* _Parg, _Container_base0* _Pvector)
	{
		*((long*)self) = (long)_Parg;
		return self;
	}

	internal unsafe static void DestroyJeBxty(je._Bxty* self)
	{
	}

	internal unsafe static ld* ReturnLdRange(ld* self, ld* _Source, NilTag nil)
	{
		return _Source;
	}

	internal unsafe static ld* CastIwToLd(iw* _Left)
	{
		return (ld*)_Left;
	}

	internal unsafe static ld* CastIwToLdAlt(iw* _Left)
	{
		return (ld*)_Left;
	}

	internal unsafe static void ReleaseLdAlloc(iw* self, ld* _Al)
	{
	}

	/// <summary>
	/// Calls AssignSubstring with the same arguments as AssignHp but without the identity check,
	/// and returns whatever that call returns.
	/// </summary>
	internal unsafe static hp* AssignHpRange(hp* _Left, hp* _Right)
	{
		return Module1.AssignSubstring(_Left, _Right, 0uL, ulong.MaxValue);
	}

	internal unsafe static void DestroyCp(cp* self, cp* other)
	{
	}

	internal unsafe static void FreeSwapTargetNode(StringBase* allocator, SwapTarget* _Pnode)
	{
		Module1.Deallocate(_Pnode, 1, 56uL);
	}

	internal unsafe static void DestroyCs(cs* self, cs* other)
	{
	}

	internal unsafe static ld* CastJaToLd(ja* _Left)
	{
		return (ld*)_Left;
	}

	internal unsafe static ld* CastJaToLdAlt(ja* _Left)
	{
		return (ld*)_Left;
	}

	internal unsafe static ml* ReturnMlRange(ml* self, ml* _Al)
	{
		return self;
	}

	/// <summary>
	/// Frees _Count 2-byte chars. Use it with blocks from AllocateCharsTagged, which uses the same
	/// element size.
	/// </summary>
	internal unsafe static void FreeCharRange(ld* allocator, char* _Ptr, ulong _Count)
	{
		Module1.Deallocate(_Ptr, _Count, 2uL);
	}

	internal unsafe static je._Bxty* CastIwToBxty(iw* _Left)
	{
		return (je._Bxty*)_Left;
	}

	internal unsafe static je* CastIwToJe(iw* _Left)
	{
		return (je*)_Left;
	}

	internal unsafe static je* CastJaToJe(ja* _Left)
	{
		return (je*)_Left;
	}

	internal unsafe static je* CastIwToJeAlt(iw* _Left)
	{
		return (je*)_Left;
	}

	/// <summary>
	/// Returns a fixed size ceiling; self is not read.
	/// </summary>
	internal unsafe static ulong GetHpMaxSize(hp* self)
	{
		return 9223372036854775806uL;
	}

	internal unsafe static void FreeWCharRange(ml* allocator, char* _Ptr, ulong _Count)
	{
		Module1.Deallocate(_Ptr, _Count, 2uL);
	}

	internal unsafe static je* CastJaToJeAlt(ja* _Left)
	{
		return (je*)_Left;
	}

	/// <summary>
	/// Returns long.MaxValue widened to ulong as the ceiling.
	/// </summary>
	internal unsafe static ulong GetLdMaxSize(ld* allocator, NilTag nil)
	{
		return long.MaxValue;
	}

	/// <summary>
	/// Allocates _Count 2-byte elements through Allocate with true as the third argument. This path
	/// differs from AllocateChars, which calls bentleyAllocator_malloc directly.
	/// </summary>
	internal unsafe static char* AllocateCharsTagged(ld* allocator, ulong _Count)
	{
		return (char*)Module1.Allocate(_Count, 2uL, true);
	}

	internal unsafe static ulong GetMlMaxSize(ml* _Al)
	{
		return long.MaxValue;
	}

	internal unsafe static char* AllocateWChars(ml* allocator, ulong _Count)
	{
		return (char*)Module1.Allocate(_Count, 2uL, true);
	}

	internal unsafe static ulong GetMlMaxCount(ml* allocator)
	{
		return long.MaxValue;
	}

	/// <summary>
	/// Returns false for any pair, so no two of these objects compare equal. AlwaysEqualsLd gives
	/// the opposite answer.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool NeverEqualsLd(ld* _Left, ld* _Right)
	{
		return false;
	}

	internal unsafe static ld* ReturnLdFromMl(ld* self, ml* _Right)
	{
		return self;
	}

	internal unsafe static void DestroyLdPair(ld* _Left, ld* _Right)
	{
	}

	internal unsafe static char** ReturnCharPtrPtr(char** _Val)
	{
		return _Val;
	}

	internal unsafe static void DestroyLdPtr(ld* allocator, char** _Ptr)
	{
	}

	internal unsafe static char* ReturnCharPtr(char* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Writes the char pointer only when the destination slot is non-null.
	/// </summary>
	internal unsafe static void CopyCharPtr(ld* allocator, char** _Ptr, char** _Val)
	{
		if (_Ptr != null)	{*_Ptr = *_Val;}
	}

	internal unsafe static ld* ReturnLdArg(ld* _Arg)
	{
		return _Arg;
	}

	internal unsafe static ld* ReturnLd(ld* _Left)
	{
		return _Left;
	}

	internal unsafe static ml* ReturnMl(ml* self)
	{
		return self;
	}

	internal unsafe static je._Bxty* ReturnJeBxty(je._Bxty* self)
	{
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AlwaysEqualsLd(ld* _Left, ld* _Right)
	{
		return true;
	}

	internal unsafe static ld* ReturnLdArg2(ld* _Arg)
	{
		return _Arg;
	}

	internal unsafe static ml* ReturnMlArg(ml* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void DestroyLdPairTagged(ld* _Left, ld* _Right, cj category)
	{
	}

	internal unsafe static void DestroyMlPtr(ml* _Al, char** _Ptr)
	{
	}

	internal unsafe static char** ReturnCharPtrArg(char** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void CopyCharPtrMl(ml* _Al, char** _Ptr, char** _Val)
	{
		if (_Ptr != null)	{*_Ptr = *_Val;}
	}

	internal unsafe static ld* ReturnLdPair(ld* _Left, ld* _Right)
	{
		return _Left;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AlwaysEqualsMl(ml* _Left, ml* _Right)
	{
		return true;
	}

	internal unsafe static void DestroyMlPtrRange(ml* allocator, char** _Ptr)
	{
	}

	internal unsafe static void CopyMlPtr(ml* allocator, char** _Ptr, char** _Val)
	{
		if (_Ptr != null)	{*_Ptr = *_Val;}
	}

	/// <summary>
	/// Destructs the model and frees its 144 bytes only when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* DeleteDgnModel(DGNModel* self, uint flags)
	{
		Module1.Destruct(self);
		if ((flags & 1u) != 0u)
		{
			Module1.delete(self, 144uL);
		}
		return self;
	}

	/// <summary>
	/// Binds elRef and modelRef into the handle through BindElementRef and returns self, so the
	/// call can be used in an initializer chain.
	/// </summary>
	internal unsafe static ElementHandle* InitElementHandle(ElementHandle* self, ElementRefBase* elRef, DgnModelRef* modelRef)
	{
		Module1.BindElementRef(self, elRef, modelRef);
		return self;
	}

	/// <summary>
	/// Releases the iterator by casting it to ElementHandle*, which requires the iterator's memory
	/// to begin with an ElementHandle.
	/// </summary>
	internal unsafe static void FreeChildElemIter(ChildElemIter* self)
	{
		Module1.ReleaseElementHandle((ElementHandle*)self);
	}

	/// <summary>
	/// Destructs the cell instance and frees its 224 bytes only when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* DeleteCellInstance(DGNCellInstance* self, uint flags)
	{
		Module1.Destruct(self);
		if ((flags & 1u) != 0u)
		{
			Module1.delete(self, 224uL);
		}
		return self;
	}

	/// <summary>
	/// Destructs the shared cell definition and frees its 136 bytes only when bit 0 of flags is
	/// set.
	/// </summary>
	internal unsafe static void* DeleteSharedCellDefinition(DGNSharedCellDefinition* self, uint flags)
	{
		Module1.Destruct(self);
		if ((flags & 1u) != 0u)
		{
			Module1.delete(self, 136uL);
		}
		return self;
	}

	/// <summary>
	/// Calls RebindString with 0 on self, which is viewed as StringStorage*.
	/// </summary>
	internal unsafe static void ResetTh(th* self)
	{
		Module1.RebindString((StringStorage*)self, 0L);
	}

	/// <summary>
	/// Returns the stored node address plus 32 bytes. For example, a stored 1000 yields 1032.
	/// GetTiEnd computes the same offset.
	/// </summary>
	internal unsafe static tj* GetTiTarget(ti* self)
	{
		return (tj*)(*(long*)self + 32L);
	}

	/// <summary>
	/// Compares the two stored 8-byte node addresses, so two positions are equal exactly when they
	/// hold the same node.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualsSetIterator(SetIterator* _Left, SetIterator* _Right)
	{
		return *(long*)_Left == *(long*)_Right;
	}

	internal unsafe static ti* CopyLongToTi(tl* self, ti* _Result)
	{
		*(long*)_Result = *(long*)self;
		return _Result;
	}

	/// <summary>
	/// Steps by 8 bytes, one pointer-sized slot, so each step moves to the next DGNCellInstance* in
	/// a contiguous array.
	/// </summary>
	internal unsafe static tn* AdvanceTn(tn* self)
	{
		*(long*)self = *(long*)self + 8L;
		return self;
	}

	internal unsafe static DGNCellInstance** GetTnTarget(tn* self)
	{
		return (DGNCellInstance**)*(long*)self;
	}

	internal unsafe static tn* CopyLongToTn(en* iterator, tn* _Result)
	{
		*(long*)_Result = *(long*)iterator;
		return _Result;
	}

	internal unsafe static tj* ReturnTjArg(tj* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Reads the first 8 bytes of self as a ListNodeOwner address.
	/// </summary>
	internal unsafe static ListNodeOwner* GetSetBaseTarget(SetBase* self)
	{
		return (ListNodeOwner*)*(long*)self;
	}

	internal unsafe static tj* GetTiEnd(ti* _Left)
	{
		return (tj*)(*(long*)_Left + 32L);
	}

	internal unsafe static ti* StoreListNodeOwnerTi(ti* self, ListNodeOwner* _Pnode, tr* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static ListNodeOwner** CastNodeListOwnerToListNodeOwnerPtr(NodeListOwner* self)
	{
		return (ListNodeOwner**)self;
	}

	internal unsafe static tr* CastNodeListOwnerToTr(NodeListOwner* self)
	{
		return (tr*)self;
	}

	internal unsafe static IteratorBase2* CastNodeListOwnerToIteratorBase2(NodeListOwner* self)
	{
		return (IteratorBase2*)self;
	}

	/// <summary>
	/// Looks up _Keyval in _Pmap with FindTreeNode and stores the returned node address in _Result.
	/// Whatever FindTreeNode returns when nothing matches ends up in _Result unchanged.
	/// </summary>
	internal unsafe static ti* AssignTiFromKey(tl* _Pmap, ti* _Result, WString* _Keyval)
	{
		*((long*)_Result) = (long)Module1.FindTreeNode(_Pmap, _Keyval);
		return _Result;
	}

	/// <summary>
	/// Stores the cell-pointer slot address in self. GetTnTarget reads it back, and AdvanceTn steps
	/// it by 8 bytes.
	/// </summary>
	internal unsafe static tn* StoreDgnCellPtrTn(tn* self, DGNCellInstance** _Parg, _Container_base0* _Pvector)
	{
		*((long*)self) = (long)_Parg;
		return self;
	}

	/// <summary>
	/// Has no body; calling it releases nothing in [_First, _Last).
	/// </summary>
	internal unsafe static void DestroyEnRange(en* self, DGNCellInstance** _First, DGNCellInstance** _Last)
	{
	}
}
