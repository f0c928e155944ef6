// Stand-in for the host's string and vector template code compiled into the reader's module.
// A host string holds a pointer to its characters; a 24-byte header sits just before them
// (reference count, capacity, length). Empty strings share the allocator's null-reference buffer.
// Assignment shares the characters and counts the reference; a change copies them first when
// they are shared. Host vectors hold begin, end and end-of-storage pointers.
using Bentley;
using Bentley.Bstdcxx;
using Bentley.DgnPlatform;

internal unsafe partial class Module1
{
    private struct StringHeader
    {
        public long references;
        public ulong capacity, length;
    }

    private static StringHeader* HeaderOf(StringStorage* s)
    {
        return (StringHeader*)GetBufferHeaderKx(s);
    }

    private static bool IsNullRef(StringStorage* s)
    {
        return HeaderOf(s) == (StringHeader*)GetNullRefLb();
    }

    /// <summary>
    /// Allocates characters for a string of the given capacity (header and terminator included).
    /// </summary>
    private static char* NewStringChars(ulong capacity, ulong length)
    {
        StringHeader* header = (StringHeader*)AllocateChars(null, 12UL + capacity + 1UL);
        header->references = 1L;
        header->capacity = capacity;
        header->length = length;
        char* chars = (char*)(header + 1);
        chars[length] = '\0';
        return chars;
    }

    /// <summary>
    /// Drops this string's reference (freeing the characters with the last one) and links it to
    /// the characters at _Data, or to the null-reference buffer when _Data is 0.
    /// </summary>
    internal static void RebindString(StringStorage* self, long _Data)
    {
        if (!IsNullRef(self))
        {
            StringHeader* header = HeaderOf(self);
            if (--header->references == 0L)
                DeallocateWCharBuffer(null, (char*)header, 12UL + header->capacity + 1UL);
        }
        *(char**)self = _Data != 0L ? (char*)_Data : (char*)GetNullRefLb() + 12;
    }

    /// <summary>
    /// Assignment: this string shares the other's characters.
    /// </summary>
    internal static void ShareString(StringStorage* self, StringStorage* other)
    {
        if (GetStringBuffer(self) == GetStringBuffer(other))
            return;
        if (!IsNullRef(other))
            HeaderOf(other)->references++;
        RebindString(self, (long)GetStringBuffer(other));
    }

    /// <summary>
    /// Copy: the characters are copied into this string's own storage, which is reused when it is
    /// not shared and large enough.
    /// </summary>
    internal static void CopyString(StringStorage* self, StringStorage* other)
    {
        if (GetStringBuffer(self) == GetStringBuffer(other))
            return;
        ulong length = HeaderOf(other)->length;
        if (IsNullRef(self) || HeaderOf(self)->references > 1L || HeaderOf(self)->capacity < length)
        {
            if (length == 0UL)
            {
                RebindString(self, 0L);
                return;
            }
            RebindString(self, (long)NewStringChars(GrowCapacity(self, HeaderOf(self)->capacity, length), 0UL));
        }
        MoveWideChars(GetStringBuffer(self), GetStringBuffer(other), length);
        HeaderOf(self)->length = length;
        GetStringBuffer(self)[length] = '\0';
    }

    /// <summary>
    /// Appends one character, growing the storage when it is shared or full.
    /// </summary>
    internal static void AppendChar(StringStorage* self, char value)
    {
        ulong length = HeaderOf(self)->length;
        if (IsNullRef(self) || HeaderOf(self)->references > 1L || HeaderOf(self)->capacity < length + 1UL)
        {
            char* chars = NewStringChars(GrowCapacity(self, HeaderOf(self)->capacity, length + 1UL), length);
            MoveWideChars(chars, GetStringBuffer(self), length);
            RebindString(self, (long)chars);
        }
        char* buffer = GetStringBuffer(self);
        buffer[length] = value;
        buffer[length + 1UL] = '\0';
        HeaderOf(self)->length = length + 1UL;
    }

    /// <summary>
    /// Compares character by character, then by length: negative, zero or positive.
    /// </summary>
    internal static int CompareStrings(StringStorage* left, StringStorage* right)
    {
        ulong leftLength = HeaderOf(left)->length, rightLength = HeaderOf(right)->length;
        char* a = GetStringBuffer(left);
        char* b = GetStringBuffer(right);
        for (ulong i = 0; i < MinUlong(leftLength, rightLength); i++)
        {
            if (a[i] != b[i])
                return a[i] < b[i] ? -1 : 1;
        }
        return leftLength == rightLength ? 0 : (leftLength < rightLength ? -1 : 1);
    }

    /// <summary>
    /// The narrow string's form of RebindString: its header is also 24 bytes, its characters one byte.
    /// </summary>
    internal static void RebindNarrowString(eg* self, long _Data)
    {
        StringHeader* header = (StringHeader*)GetBufferHeaderKz(self);
        if (header != (StringHeader*)GetNullRefLc() && --header->references == 0L)
            DeallocateBytes(null, (sbyte*)header, 24UL + header->capacity + 1UL);
        *(sbyte**)self = _Data != 0L ? (sbyte*)_Data : (sbyte*)GetNullRefLc() + 24;
    }

    // Host vectors.
    internal static void DestroyVector(uu* self)
    {
        int** fields = (int**)self;
        if (fields[0] != null)
            DeallocateInts(null, fields[0], (ulong)(fields[2] - fields[0]));
        fields[0] = fields[1] = fields[2] = null;
    }

    internal static void DestroyVector(nh* self)
    {
        DVec3d** fields = (DVec3d**)self;
        if (fields[0] != null)
            DeallocateDVec3ds(null, fields[0], (ulong)(fields[2] - fields[0]));
        fields[0] = fields[1] = fields[2] = null;
    }

    internal static void DestroyVector(StrokeList* self)
    {
        DPoint3d** fields = (DPoint3d**)self;
        if (fields[0] != null)
            DeallocateDPoint3ds(null, fields[0], (ulong)(fields[2] - fields[0]));
        fields[0] = fields[1] = fields[2] = null;
    }

    /// <summary>
    /// Each 72-byte annotation is destroyed in place before the storage is freed.
    /// </summary>
    internal static void DestroyVector(gv* self)
    {
        byte** fields = (byte**)self;
        for (byte* annotation = fields[0]; annotation != fields[1]; annotation += 72)
            DestroyMeshAnnotation(null, (MeshAnnotation*)annotation);
        if (fields[0] != null)
            DeallocateMeshAnnotations(null, (MeshAnnotation*)fields[0], (ulong)(fields[2] - fields[0]) / 72UL);
        fields[0] = fields[1] = fields[2] = null;
    }

    /// <summary>
    /// A mesh annotation owns nothing the module knows of; the 72-byte block is freed when bit 0
    /// of the flags is set.
    /// </summary>
    internal static void* DeleteMeshAnnotation(MeshAnnotation* self, uint flags)
    {
        if ((flags & 1U) != 0U)
            delete(self, 72UL);
        return self;
    }

    /// <summary>
    /// Empties the list of material map pointers, keeping its storage.
    /// </summary>
    internal static void ClearMaterialMaps(MaterialMapList* self)
    {
        ((long*)self)[1] = ((long*)self)[0];
    }

    /// <summary>
    /// Assigns the other int vector, reallocating only when this one's storage is too small.
    /// </summary>
    internal static void AssignIntVector(ul* self, ul* other)
    {
        if (self == other)
            return;
        int** fields = (int**)self;
        int** source = (int**)other;
        ulong count = (ulong)(source[1] - source[0]);
        if ((ulong)(fields[2] - fields[0]) < count)
        {
            DestroyVector((uu*)self);
            fields[0] = fields[1] = AllocateIntsUnhinted(null, count);
            fields[2] = fields[0] + count;
        }
        fields[1] = CopyIntRange(source[0], source[1], fields[0]);
    }

    // Range copies: each returns the end of what it wrote.
    internal static DPoint3d* CopyElements(DPoint3d* _First, DPoint3d* _Last, DPoint3d* _Dest) { return (DPoint3d*)CopyRange(_First, _Last, _Dest); }
    internal static DPoint3d* CopyElementsAlt(DPoint3d* _First, DPoint3d* _Last, DPoint3d* _Dest) { return (DPoint3d*)CopyRange(_First, _Last, _Dest); }
    internal static DVec3d* CopyElements(DVec3d* _First, DVec3d* _Last, DVec3d* _Dest) { return (DVec3d*)CopyRange(_First, _Last, _Dest); }
    internal static DVec3d* CopyElementsAlt(DVec3d* _First, DVec3d* _Last, DVec3d* _Dest) { return (DVec3d*)CopyRange(_First, _Last, _Dest); }
    internal static int* CopyElements(int* _First, int* _Last, int* _Dest) { return (int*)CopyRange(_First, _Last, _Dest); }
    internal static int* CopyElementsAlt(int* _First, int* _Last, int* _Dest) { return (int*)CopyRange(_First, _Last, _Dest); }
}
