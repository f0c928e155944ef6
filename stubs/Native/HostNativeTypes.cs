// Stand-in for the CAD host's native types that the reader's module names (geometry, strings,
// element handles, EC objects). Only pointers to them cross the module, so most are empty; where
// the module gives a size or a stride, that size is declared.
using System.Runtime.InteropServices;

namespace Bentley
{
    internal struct BeFileName { }
    internal enum BentleyStatus { SUCCESS, ERROR }
    /// <summary>The stand-in host keeps a bit mask as one 64-bit word.</summary>
    internal struct BitMask { public ulong bits; }
    internal struct BitMaskHolder { }
    internal struct BlockedVectorInt { }
    internal struct CurveVector { }
    internal struct DPoint2d { public double x, y; }
    internal struct DPoint3d { public double x, y, z; }
    internal struct DVec3d { public double x, y, z; }
    internal struct FacetArray { }
    internal struct FacetBuffer { }
    internal struct ICurvePrimitive { }
    internal struct IFacetOptions { }
    internal struct IPolyfaceConstruction { }
    internal struct ISolidPrimitive { }
    internal struct IndexArray { }
    internal struct MSBsplineSurface { }
    internal struct MaterialMapList { }
    [StructLayout(LayoutKind.Sequential, Size = 72)] internal struct MeshAnnotation { }
    internal struct MeshAnnotationVector { }
    internal struct ParamArray { }
    internal struct PointArray { }
    internal struct PolyfaceHeader { }
    internal struct PolyfaceQuery { }
    internal struct SegmentList { }
    /// <summary>A 3x4 matrix of doubles in row order.</summary>
    internal unsafe struct Transform { public fixed double form3d[12]; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Utf8String { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct WString { }
    internal struct ei { }
    internal struct ej { }
    internal struct ek { }
    internal struct el { }
    internal struct fq { }
    internal struct fr { }
    internal struct gp { }
    internal struct gs { }
    internal struct gu { }
    internal struct gw { }
    internal struct gy { }
    internal struct ha { }
    internal struct he { }
    internal struct hi { }
    internal struct hk { }
    internal struct hm { }
    internal struct nv { }
    internal struct nw { }
    internal struct oa { }
    internal struct ob { }
    internal struct ul { }
    internal struct up { }
    internal struct uv { }
    internal struct uw { }
}

namespace Bentley.Bstdcxx
{
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StringStorage { }
    internal struct StrokeList { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct eg { }
    internal struct gv { }
    internal struct gx { }
    internal struct gz { }
    internal struct nh { }
    internal struct qy { }
    internal struct ut { }
    internal struct uu { }
}

namespace Bentley.DgnPlatform
{
    internal struct ChildElemIter { }
    internal struct DgnModel { }
    internal unsafe struct DgnModelRef { public DgnModel* model; }
    internal struct DisplayHandler { }
    /// <summary>
    /// Only ModelFacet is declared in this stub, unlike the host's DrawPurpose, which has many more
    /// members.
    /// </summary>
    internal enum DrawPurpose { ModelFacet }
    internal struct EditElementHandle { public ElementHandle handle; }
    internal struct ElemDisplayParams { }
    internal struct ElemMatSymb { }
    /// <summary>The stand-in host binds a handle to an element reference within a model reference.</summary>
    internal unsafe struct ElementHandle { public ElementRefBase* elementRef; public DgnModelRef* modelRef; }
    internal struct ElementRefBase { }
    internal struct IElementGraphicsProcessor { }
    internal struct IFaceMaterialAttachments { }
    internal struct ILineStyle { }
    internal struct ISolidKernelEntity { }
    internal struct IntColorDef { }
    internal struct MaterialMap { }
    internal enum MissingHandlerPermissions { None }
    internal struct TextString { }
    internal struct ViewContext { }
    internal struct XAttributeHandle { internal unsafe struct Node { public Node* next; } }
    internal struct Handler { }
}

namespace Bentley.ECN
{
    internal struct CustomItemResult { }
    internal struct DgnECInstance { }
    internal struct ECQuery { }
    internal struct ECSchema { }
    internal struct FindInstancesScope { }
    internal struct FindScopeHolder { }
    internal struct IECInstance { }
    internal struct InstanceBase { }
    internal struct InstanceHolder { }
    internal struct ObjectBase { }
    internal struct QueryHolder { }
    internal struct SchemaHolder { }
    internal struct SchemaInfo { }
    internal struct SchemaKey { }
    internal struct xs { }
}

namespace bc__rw
{
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct kx { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct kz { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct lb { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct lc { }
}
