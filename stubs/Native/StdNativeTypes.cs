// Stand-in for the C++ standard library types compiled into the reader's module (containers,
// iterators, allocators and their tags). Sizes follow the strides and node sizes the module uses.
using System.Runtime.InteropServices;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct AdjustmentFactor { }
    internal struct AdjustmentHolder { }
    internal struct AllocatorBase { }
    internal struct ArrayBuffer { }
    internal struct ArrayBufferIterator { }
    internal struct AttachmentAllocator { }
    internal struct AttachmentBuffer { }
    internal struct AttachmentVector { }
    internal struct CharIterator { }
    internal struct CharVector { }
    internal struct ConstructArgs { }
    internal struct Container { }
    internal struct DequeBase { }
    internal struct DequeHead { }
    internal struct DequeIterator { }
    internal struct FileNameBase { }
    internal struct IntBuffer { }
    internal struct IntVectorBase { }
    internal struct IntVectorIterator { }
    internal struct IteratorBase2 { }
    internal struct ListCopy { }
    internal struct ListHead { }
    internal struct ListIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 48)] internal struct ListNode { }
    [StructLayout(LayoutKind.Sequential, Size = 48)] internal struct ListNodeOwner { }
    internal struct ListSentinel { }
    internal struct MapAllocator { }
    internal struct MapBase { }
    internal struct MapIterator { }
    internal struct NilTag { }
    internal struct NodeList { }
    internal struct NodeListOwner { }
    internal struct OpaqueHeader { }
    internal struct OpaqueTrailer { }
    internal struct OptionalBase { }
    internal struct Pair { }
    internal struct PairBase { }
    internal struct ProcessorHandle { }
    internal struct ProcessorRef { }
    internal struct ProcessorView { }
    internal struct ProxyAllocator { }
    internal struct ProxyBuffer { }
    internal struct ProxyHolder { }
    internal struct SetBase { }
    internal struct SetIterator { }
    internal struct StringBase { }
    internal struct StringBuffer { }
    internal struct ListBase { }
    internal struct StringCursor { }
    internal struct StringView { }
    [StructLayout(LayoutKind.Sequential, Size = 56)] internal struct SwapTarget { }
    internal struct TreeAllocator { }
    internal struct TreeBase { }
    internal struct TreeBaseNode { }
    internal struct TreeHead { }
    internal struct ValueBase { }
    internal struct ValueHolder { }
    internal struct ValueHolder2 { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ValueNode { }
    internal struct VectorAllocator { }
    internal struct VectorBufferAllocator { }
    internal struct WStringVector { }
    internal struct WStringVectorBase { }
    internal struct WStringVectorBuffer { }
    internal struct WStringVectorIterator { }
    internal struct _Any_tag { }
    internal struct _Container_base0 { }
    /// <summary>
    /// Empty in this stub, so it is one byte in size and pointer steps over it move one byte,
    /// unlike the MSVC standard library, where it holds one pointer to its _Container_proxy (8
    /// bytes on 64-bit).
    /// </summary>
    internal struct _Container_base12 { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _Container_proxy { }
    internal struct _Iterator_base0 { }
    /// <summary>
    /// Empty in this stub, unlike the MSVC standard library, where it holds two pointers, its
    /// container proxy and the next iterator on that proxy's chain (16 bytes on 64-bit).
    /// </summary>
    internal struct _Iterator_base12 { }
    internal struct _One_then_variadic_args_t { }
    internal struct _Really_trivial_ptr_iterator_tag { }
    internal struct _Zero_then_variadic_args_t { }
    internal struct bz { }
    internal struct cj { }
    internal struct cl { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cp { }
    internal struct cr { internal struct _Copy_tag { } }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cs { }
    internal struct ds { }
    internal struct dt { }
    internal struct en { }
    /// <summary>Two pointers, as the C runtime lays an exception_ptr out.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct exception_ptr { }
    internal struct ey { }
    internal struct ez { }
    internal struct fa { }
    internal struct fb { }
    internal struct fd { }
    internal struct fe { }
    internal struct ff { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct fg { }
    internal struct fh { }
    internal struct gc { }
    internal struct gd { }
    internal struct ge { }
    internal struct gf { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct gg { }
    internal struct gh { }
    internal struct gi { }
    internal struct gj { }
    internal struct gk { }
    internal struct hp { }
    internal struct iw { }
    internal struct ix { }
    internal struct ja { }
    internal struct jb { }
    internal struct je { internal struct _Bxty { } }
    internal struct jf { internal struct _Bxty { } }
    internal struct jj { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] internal struct jk { }
    internal struct jl { }
    internal struct jm { }
    internal struct jn { }
    internal struct jo { }
    internal struct jp { }
    internal struct jr { }
    internal struct jt { }
    internal struct kf { }
    internal struct kg { }
    internal struct kh { }
    internal struct kj { }
    internal struct kk { }
    internal struct kl { }
    internal struct kn { }
    internal struct ko { }
    internal struct kq { }
    internal struct kr { }
    internal struct kt { }
    internal struct ku { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct kv { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct kw { }
    internal struct ld { }
    internal struct lf { }
    internal struct lk { }
    internal struct ll { }
    internal struct lm { }
    internal struct ln { }
    internal struct lo { }
    internal struct lp { }
    internal struct lr { }
    internal struct lt { }
    internal struct lv { }
    internal struct lw { }
    internal struct lx { }
    internal struct ly { }
    internal struct lz { }
    internal struct ma { }
    internal struct mb { }
    internal struct mc { }
    internal struct md { }
    internal struct me { }
    internal struct mk { }
    internal struct ml { }
    internal struct mp { }
    internal struct mq { }
    internal struct mu { }
    internal struct nz { }
    internal struct oc { }
    internal struct random_access_iterator_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct te { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct tf { }
    internal struct th { }
    internal struct ti { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct tj { }
    internal struct tl { }
    internal struct tn { }
    internal struct tr { }
    internal struct tt { }
    internal struct tu { }
    internal struct tx { }
    internal struct ty { }
    internal struct uq { }
    internal struct ur { }
}
