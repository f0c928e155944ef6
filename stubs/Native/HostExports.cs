// Stand-in for the CAD host's native exports that the reader's module calls: the allocator's
// shared empty-string buffer, element handles, model references, X-attribute nodes, bit masks,
// handlers and transforms. Plain: they hold and hand back the state a host would.
using System;
using System.Runtime.InteropServices;
using Bentley;
using Bentley.DgnPlatform;

internal unsafe partial class Module1
{
    private static void* nullRefBuffer;
    private static Handler* elementHandler;

    /// <summary>
    /// One zeroed block shared by every empty host string: a 24-byte header (no references,
    /// capacity 0, length 0) and the terminator. It is never freed.
    /// </summary>
    internal static void* bentleyAllocator_getNullRefBuffer()
    {
        if (nullRefBuffer == null)
            nullRefBuffer = ZeroedBlock(32);
        return nullRefBuffer;
    }

    internal static void BindElementRef(ElementHandle* eh, ElementRefBase* elRef, DgnModelRef* modelRef)
    {
        eh->elementRef = elRef;
        eh->modelRef = modelRef;
    }

    internal static ElementHandle* CopyElementHandle(ElementHandle* eh, ElementHandle* from)
    {
        *eh = *from;
        return eh;
    }

    /// <summary>
    /// Releases the handle: it refers to no element afterwards.
    /// </summary>
    internal static void ReleaseElementHandle(ElementHandle* eh)
    {
        eh->elementRef = null;
        eh->modelRef = null;
    }

    /// <summary>
    /// The node takes the other node's place in its chain.
    /// </summary>
    internal static void ChainXAttributeNodes(XAttributeHandle.Node* node, XAttributeHandle.Node* from)
    {
        node->next = from->next;
    }

    internal static BitMask* CloneBitMask(BitMask* mask)
    {
        if (mask == null)
            return null;
        BitMask* clone = (BitMask*)ZeroedBlock(sizeof(BitMask));
        *clone = *mask;
        return clone;
    }

    /// <summary>
    /// Every element is handled by the one display handler the stand-in host keeps; a handle bound
    /// to no element has no handler.
    /// </summary>
    internal static Handler* FindMissingHandler(ElementHandle* eh, MissingHandlerPermissions permissions)
    {
        if (eh->elementRef == null)
            return null;
        if (elementHandler == null)
            elementHandler = (Handler*)ZeroedBlock(8);
        return elementHandler;
    }

    internal static DisplayHandler* GetDisplayHandler(Handler* handler)
    {
        return (DisplayHandler*)handler;
    }

    internal static DgnModel* GetModelRefModel(DgnModelRef* modelRef)
    {
        return modelRef->model;
    }

    /// <summary>
    /// Sets the 3x4 matrix to the identity.
    /// </summary>
    internal static void ResetTransform(Transform* transform)
    {
        for (int i = 0; i < 12; i++)
            transform->form3d[i] = (i % 5 == 0) ? 1.0 : 0.0;
    }

    private static void* ZeroedBlock(int size)
    {
        byte* block = (byte*)Marshal.AllocHGlobal(size);
        for (int i = 0; i < size; i++)
            block[i] = 0;
        return block;
    }
}
