// Stand-in for the C++ standard library template code compiled into the reader's module:
// allocation, vector storage, red-black tree nodes (links at +0/+8/+16, colour at +24, the nil
// flag at +25, the value at +32; the head node's links are leftmost, root and rightmost), a deque
// of 32-byte elements and the wide string with an 8-character in-place buffer.
using System;
using System.Runtime.InteropServices;
using Bentley;
using Bentley.Bstdcxx;
using std;

internal unsafe partial class Module1
{
    private const int NodeLeft = 0, NodeParent = 8, NodeRight = 16, NodeColor = 24, NodeIsNil = 25, NodeValue = 32;

    /// <summary>
    /// Allocates _Count elements of _Size bytes; a zero count allocates nothing.
    /// </summary>
    internal static void* Allocate(ulong _Count, ulong _Size, bool _Try)
    {
        if (_Count == 0UL)
            return null;
        return (void*)Marshal.AllocHGlobal((IntPtr)(long)(_Count * _Size));
    }

    internal static void Deallocate(void* _Ptr, ulong _Count, ulong _Size)
    {
        if (_Ptr != null)
            Marshal.FreeHGlobal((IntPtr)_Ptr);
    }

    // Vectors: first, last and end-of-storage pointers; destroying one frees its storage.
    internal static void DestroyVector(AttachmentBuffer* self) { TidyVector(self, 8UL); }
    internal static void DestroyVector(en* self) { TidyVector(self, 8UL); }
    internal static void DestroyVector(gf* self) { TidyVector(self, 120UL); }
    internal static void DestroyVector(ey* self) { TidyVector(self, 16UL); }
    internal static void DestroyVector(gh* self) { TidyVector(self, 8UL); }
    internal static void DestroyVector(gk* self) { TidyVector(self, 8UL); }
    internal static void DestroyVector(CharVector* self) { TidyVector(self, 8UL); }
    internal static void DestroyVector(IntBuffer* self) { TidyVector(self, 4UL); }

    /// <summary>
    /// A vector of host wide strings releases each string before its storage.
    /// </summary>
    internal static void DestroyVector(StringBuffer* self)
    {
        for (WString* s = *(WString**)self; s != *(WString**)((byte*)self + 8); s++)
            RebindString((StringStorage*)s, 0L);
        TidyVector(self, 8UL);
    }

    private static void TidyVector(void* self, ulong elementSize)
    {
        byte** fields = (byte**)self;
        if (fields[0] != null)
            Deallocate(fields[0], (ulong)(fields[2] - fields[0]) / elementSize, elementSize);
        fields[0] = fields[1] = fields[2] = null;
    }

    // Tree head nodes: self-linked, black and nil.
    internal static jk* NewTreeHead(jm* self) { return (jk*)BuyHeadNode(64UL); }
    internal static SwapTarget* NewTreeHead(StringBase* self) { return (SwapTarget*)BuyHeadNode(56UL); }
    internal static ListNode* NewTreeHead(NodeList* self) { return (ListNode*)BuyHeadNode(48UL); }
    internal static ListNodeOwner* NewTreeHead(NodeListOwner* self) { return (ListNodeOwner*)BuyHeadNode(48UL); }

    private static byte* BuyHeadNode(ulong nodeSize)
    {
        byte* head = (byte*)Allocate(1UL, nodeSize, true);
        Link(head, NodeLeft) = Link(head, NodeParent) = Link(head, NodeRight) = head;
        head[NodeColor] = 1;
        head[NodeIsNil] = 1;
        return head;
    }

    private static ref byte* Link(byte* node, int offset)
    {
        return ref *(byte**)(node + offset);
    }

    // Tree iterators: the first field is the node; ++ moves to the next key, -- to the previous.
    internal static void IncrementTreeIterator(jj* self) { NextNode((byte**)self); }
    internal static void DecrementTreeIterator(jj* self) { PreviousNode((byte**)self); }
    internal static void IncrementTreeIterator(jr* self) { NextNode((byte**)self); }
    internal static void DecrementTreeIterator(jr* self) { PreviousNode((byte**)self); }
    internal static void IncrementTreeIterator(SetBase* self) { NextNode((byte**)self); }
    internal static void DecrementTreeIterator(SetBase* self) { PreviousNode((byte**)self); }
    internal static void IncrementTreeIterator(TreeHead* self) { NextNode((byte**)self); }
    internal static void DecrementTreeIterator(TreeHead* self) { PreviousNode((byte**)self); }

    /// <summary>
    /// The end position (the head) does not move.
    /// </summary>
    private static void NextNode(byte** position)
    {
        byte* node = *position;
        if (node[NodeIsNil] != 0)
            return;
        if (Link(node, NodeRight)[NodeIsNil] == 0)
        {
            node = Link(node, NodeRight);
            while (Link(node, NodeLeft)[NodeIsNil] == 0)
                node = Link(node, NodeLeft);
        }
        else
        {
            byte* parent;
            while ((parent = Link(node, NodeParent))[NodeIsNil] == 0 && node == Link(parent, NodeRight))
                node = parent;
            node = parent;
        }
        *position = node;
    }

    /// <summary>
    /// The end position steps back to the last node.
    /// </summary>
    private static void PreviousNode(byte** position)
    {
        byte* node = *position;
        if (node[NodeIsNil] != 0)
        {
            node = Link(node, NodeRight);
        }
        else if (Link(node, NodeLeft)[NodeIsNil] == 0)
        {
            node = Link(node, NodeLeft);
            while (Link(node, NodeRight)[NodeIsNil] == 0)
                node = Link(node, NodeRight);
        }
        else
        {
            byte* parent;
            while ((parent = Link(node, NodeParent))[NodeIsNil] == 0 && node == Link(parent, NodeLeft))
                node = parent;
            if (node[NodeIsNil] == 0)
                node = parent;
        }
        *position = node;
    }

    // Lookups: the node holding the key, or the head when no node does.
    internal static jk* FindTreeNode(cr* self, GraphicMesh** _Keyval) { return (jk*)FindNode(*(byte**)self, _Keyval, false); }
    internal static SwapTarget* FindTreeNode(ValueBase* self, WString* _Keyval) { return (SwapTarget*)FindNode(*(byte**)self, _Keyval, true); }
    internal static ListNode* FindTreeNode(ListHead* self, WString* _Keyval) { return (ListNode*)FindNode(*(byte**)self, _Keyval, true); }
    internal static ListNodeOwner* FindTreeNode(tl* self, WString* _Keyval) { return (ListNodeOwner*)FindNode(*(byte**)self, _Keyval, true); }

    private static byte* FindNode(byte* head, void* key, bool stringKeys)
    {
        byte* bound = head;
        for (byte* node = Link(head, NodeParent); node[NodeIsNil] == 0;)
        {
            if (KeyLess(node + NodeValue, key, stringKeys))
            {
                node = Link(node, NodeRight);
            }
            else
            {
                bound = node;
                node = Link(node, NodeLeft);
            }
        }
        return bound == head || KeyLess(key, bound + NodeValue, stringKeys) ? head : bound;
    }

    private static bool KeyLess(void* left, void* right, bool stringKeys)
    {
        if (stringKeys)
            return 0 > CompareStrings((StringStorage*)left, (StringStorage*)right);
        return (ulong)*(long*)left < (ulong)*(long*)right;
    }

    /// <summary>
    /// Makes a red node of the 64-byte tree holding a copy of the 32-byte value, linked to the head.
    /// </summary>
    internal static jk* NewTreeNode(jm* self, fe* _Val)
    {
        byte* head = *(byte**)self;
        byte* node = (byte*)Allocate(1UL, 64UL, true);
        Link(node, NodeLeft) = Link(node, NodeParent) = Link(node, NodeRight) = head;
        node[NodeColor] = 0;
        node[NodeIsNil] = 0;
        memmove(node + NodeValue, _Val, 32UL);
        return (jk*)node;
    }

    // Copy assignment of trees: the head pointer and the element count are the first two fields.
    internal static void CopyAssignTree(cr* self, cr* _Right) { AssignTree(self, _Right, 64UL, false); }
    internal static void CopyAssignTree(ValueBase* self, ValueBase* _Right) { AssignTree(self, _Right, 56UL, true); }
    internal static void CopyAssignTree(ListBase* self, ListBase* _Right) { AssignTree(self, _Right, 48UL, true); }

    /// <summary>
    /// Destroys a 24-byte value whose key is a host wide string.
    /// </summary>
    internal static void DestroyStringKeyedValue(fg* self)
    {
        RebindString((StringStorage*)self, 0L);
    }

    private static void AssignTree(void* self, void* right, ulong nodeSize, bool stringKeys)
    {
        if (self == right)
            return;
        byte* head = *(byte**)self;
        EraseNodes(Link(head, NodeParent), nodeSize, stringKeys);
        byte* root = CopyNodes(Link(*(byte**)right, NodeParent), head, head, nodeSize, stringKeys);
        Link(head, NodeParent) = root;
        byte* extreme = root;
        while (extreme[NodeIsNil] == 0 && Link(extreme, NodeLeft)[NodeIsNil] == 0)
            extreme = Link(extreme, NodeLeft);
        Link(head, NodeLeft) = extreme[NodeIsNil] == 0 ? extreme : head;
        extreme = root;
        while (extreme[NodeIsNil] == 0 && Link(extreme, NodeRight)[NodeIsNil] == 0)
            extreme = Link(extreme, NodeRight);
        Link(head, NodeRight) = extreme[NodeIsNil] == 0 ? extreme : head;
        ((ulong*)self)[1] = ((ulong*)right)[1];
    }

    private static void EraseNodes(byte* node, ulong nodeSize, bool stringKeys)
    {
        while (node[NodeIsNil] == 0)
        {
            EraseNodes(Link(node, NodeRight), nodeSize, stringKeys);
            byte* left = Link(node, NodeLeft);
            if (stringKeys)
                RebindString((StringStorage*)(node + NodeValue), 0L);
            Deallocate(node, 1UL, nodeSize);
            node = left;
        }
    }

    private static byte* CopyNodes(byte* source, byte* parent, byte* head, ulong nodeSize, bool stringKeys)
    {
        if (source[NodeIsNil] != 0)
            return head;
        byte* node = (byte*)Allocate(1UL, nodeSize, true);
        memmove(node, source, nodeSize);
        Link(node, NodeParent) = parent;
        if (stringKeys)
        {
            *(char**)(node + NodeValue) = (char*)GetNullRefLb() + 12;
            ShareString((StringStorage*)(node + NodeValue), (StringStorage*)(source + NodeValue));
        }
        Link(node, NodeLeft) = CopyNodes(Link(source, NodeLeft), node, head, nodeSize, stringKeys);
        Link(node, NodeRight) = CopyNodes(Link(source, NodeRight), node, head, nodeSize, stringKeys);
        return node;
    }

    // Range copies into raw storage: each returns the end of what it wrote.
    internal static gg* CopyIntoStorage(gg* _First, gg* _Last, gg* _Dest, kl* _Al) { return (gg*)CopyRange(_First, _Last, _Dest); }
    internal static gg* CopyIntoStorageAlt(gg* _First, gg* _Last, gg* _Dest, kl* _Al) { return (gg*)CopyRange(_First, _Last, _Dest); }
    internal static gg* CopyIntoStorage(cs _First, cs _Last, gg* _Dest, kl* _Al) { return (gg*)CopyRange(*(void**)&_First, *(void**)&_Last, _Dest); }
    internal static MeshParents* CopyIntoStorage(MeshParents* _First, MeshParents* _Last, MeshParents* _Dest, jp* _Al) { return (MeshParents*)CopyRange(_First, _Last, _Dest); }
    internal static MeshParents* CopyIntoStorage(cp _First, cp _Last, MeshParents* _Dest, jp* _Al) { return (MeshParents*)CopyRange(*(void**)&_First, *(void**)&_Last, _Dest); }

    private static void* CopyRange(void* first, void* last, void* dest)
    {
        ulong bytes = (ulong)((byte*)last - (byte*)first);
        return (byte*)MoveBytes((sbyte*)dest, (sbyte*)first, bytes) + bytes;
    }

    // The deque of 32-byte elements, one element a block: proxy, block map, map size, offset of
    // the first element and element count. Its iterators hold the proxy (whose first field is the
    // deque) and an offset.
    private struct AdjustmentDeque
    {
        public void* proxy;
        public AdjustmentFactor** map;
        public ulong mapSize, offset, size;
    }

    /// <summary>
    /// Frees every block and the map.
    /// </summary>
    internal static void ClearDeque(MapAllocator* self)
    {
        AdjustmentDeque* deque = (AdjustmentDeque*)self;
        for (ulong i = 0; i < deque->mapSize; i++)
            FreeArrayBufferElements(null, deque->map[i], 1UL);
        FreeArrayBuffer(null, deque->map, deque->mapSize);
        deque->map = null;
        deque->mapSize = deque->offset = deque->size = 0UL;
    }

    /// <summary>
    /// Appends a copy of the element, doubling the map (at least 8 blocks) when it is full.
    /// </summary>
    internal static void PushBackDeque(MapAllocator* self, AdjustmentFactor* _Val)
    {
        AdjustmentDeque* deque = (AdjustmentDeque*)self;
        if (deque->size == deque->mapSize)
        {
            ulong newSize = deque->mapSize == 0UL ? 8UL : deque->mapSize * 2UL;
            AdjustmentFactor** map = AllocateArrayBufferSlots(null, newSize);
            for (ulong i = 0; i < newSize; i++)
                map[i] = i < deque->size ? deque->map[(deque->offset + i) % deque->mapSize] : null;
            FreeArrayBuffer(null, deque->map, deque->mapSize);
            deque->map = map;
            deque->mapSize = newSize;
            deque->offset = 0UL;
        }
        ulong block = (deque->offset + deque->size) % deque->mapSize;
        if (deque->map[block] == null)
            deque->map[block] = AllocateAdjustments(null, 1UL);
        memmove(deque->map[block], _Val, 32UL);
        deque->size++;
    }

    /// <summary>
    /// The last element.
    /// </summary>
    internal static AdjustmentFactor* DequeBack(MapAllocator* self)
    {
        AdjustmentDeque* deque = (AdjustmentDeque*)self;
        return deque->map[(deque->offset + deque->size - 1UL) % deque->mapSize];
    }

    internal static AdjustmentFactor* DereferenceDequeIterator(DequeHead* self)
    {
        AdjustmentDeque* deque = *(AdjustmentDeque**)*(void**)self;
        return deque->map[((ulong*)self)[1] % deque->mapSize];
    }

    // The wide string: an 8-character buffer or a pointer, then the length and the capacity.
    private struct WideString
    {
        public char* pointer;
        public long unusedBufferHalf;
        public ulong size, reserved;
    }

    private static char* WideData(WideString* s)
    {
        return s->reserved >= 8UL ? s->pointer : (char*)s;
    }

    /// <summary>
    /// Assigns _Count characters of _Right from _Pos (as many as there are); a position past the
    /// end throws. Storage grows by half again, to at least the request rounded up to 7 mod 8.
    /// </summary>
    internal static hp* AssignSubstring(hp* self, hp* _Right, ulong _Pos, ulong _Count)
    {
        WideString* left = (WideString*)self;
        WideString* right = (WideString*)_Right;
        if (_Pos > right->size)
            throw new ArgumentOutOfRangeException("_Pos", "invalid string position");
        ulong count = MinUlong(_Count, right->size - _Pos);
        if (count > left->reserved)
        {
            ulong capacity = count | 7UL;
            if (capacity < left->reserved + left->reserved / 2UL)
                capacity = left->reserved + left->reserved / 2UL;
            char* buffer = AllocateCharsTagged(null, capacity + 1UL);
            MoveWideChars(buffer, WideData(left), left->size);
            TidyWideString(left);
            left->pointer = buffer;
            left->reserved = capacity;
        }
        char* data = WideData(left);
        MoveWideChars(data, WideData(right) + _Pos, count);
        left->size = count;
        data[count] = '\0';
        return self;
    }

    /// <summary>
    /// Frees heap storage and leaves the string empty in its own buffer.
    /// </summary>
    private static void TidyWideString(WideString* s)
    {
        if (s->reserved >= 8UL)
            FreeCharRange(null, s->pointer, s->reserved + 1UL);
        s->reserved = 7UL;
        s->size = 0UL;
        *(char*)s = '\0';
    }
}
