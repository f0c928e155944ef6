/*
 * Runs the reader's native helper functions in Module1 against unmanaged memory. Each test lays
 * out strings, vectors, trees, maps, deques or element handles by hand, through raw pointer
 * offsets, then checks the results with xUnit assertions. Two private helpers support every test:
 * one returns zero-filled blocks and one builds reference-counted wide strings. A structure must
 * be fully wired before any Module1 call reads it. The tests never free the blocks that Zeroed
 * returns.
 */
using System;
using System.Runtime.InteropServices;
using Bentley;
using Bentley.Bstdcxx;
using Bentley.DgnPlatform;
using std;
using Xunit;

namespace BIMTranslator.Tests
{
    /// <summary>
    /// The reader's helper module on real native memory.
    /// </summary>
    public unsafe class Module1Tests
    {
        /// <summary>
        /// Zero-fills the block byte by byte because AllocHGlobal leaves the contents undefined,
        /// and later code reads unset pointer and count fields as null or zero. The caller owns the
        /// block and must free it.
        /// </summary>
        private static byte* Zeroed(int size)
        {
            byte* block = (byte*)Marshal.AllocHGlobal(size);
            for (int i = 0; i < size; i++)
                block[i] = 0;
            return block;
        }

        private static WString* NewWString(string text)
        {
            // The object is a single 8-byte data pointer. Its start is 12 chars into the buffer
            // from GetNullRefLb, which is 24 bytes, the same address that ClearWString restores
            // further down. With empty text the string stays on that buffer.
            WString* s = (WString*)Zeroed(8);
            *(char**)s = (char*)Module1.GetNullRefLb() + 12;
            // Each character goes through AppendWChar, so allocation and growth are Module1's own.
            foreach (char c in text)
                Module1.AppendWChar((StringStorage*)s, c);
            return s;
        }

        private static string Text(WString* s)
        {
            // new string(char*) stops at the first zero char, so the data must be zero-terminated.
            return new string(Module1.WStringData(s));
        }

        private static long References(WString* s)
        {
            // The first signed 64-bit word of the buffer header is read as the share count. After
            // an assignment it is 2, and after a copy-on-write append it is back to 1.
            return *(long*)Module1.GetBufferHeaderKx((StringStorage*)s);
        }

        [Fact]
        public void WideAndByteMovesCopyOverlappingRanges()
        {
            char* chars = (char*)Zeroed(16);
            for (int i = 0; i < 5; i++)
                chars[i] = (char)('a' + i);
            // The destination starts one char past the source, so "abcde" must become "aabcd". A
            // front-to-back copy would spread 'a' over all five chars.
            Module1.wmemmove(chars + 1, chars, 4UL);
            Assert.Equal("aabcd", new string(chars, 0, 5));
            // A zero count still returns the destination pointer.
            Assert.True(Module1.MoveWideChars(chars + 2, chars, 0UL) == chars + 2);
            // Destination comes first, then source: chars[4] is 'd' after the move.
            Module1.CopyWideChar(chars, chars + 4);
            Assert.Equal('d', chars[0]);

            sbyte* bytes = (sbyte*)Zeroed(8);
            bytes[0] = 1; bytes[1] = 2; bytes[2] = 3;
            // Moving {2,3} down one byte gives 2,3,3. Only two bytes move, so byte 2 keeps its 3.
            // The return value is the destination.
            Assert.True(Module1.MoveBytes(bytes, bytes + 1, 2UL) == bytes);
            Assert.Equal(new sbyte[] { 2, 3, 3 }, new[] { bytes[0], bytes[1], bytes[2] });
            Assert.True(Module1.MoveBytes(bytes + 1, bytes, 0UL) == bytes + 1);
        }

        [Fact]
        public void HostWideStringsAssignShareCopyAppendCompareAndClear()
        {
            WString* abc = NewWString("abc");
            WString* abd = NewWString("abd");
            Assert.Equal("abc", Text(abc));
            Assert.True(Module1.CompareLessBstdcxx((StringStorage*)abc, (StringStorage*)abd));
            // The first argument is null here. The three calls check a strict order: greater is
            // false, equal is false, and the proper prefix "ab" is less.
            Assert.False(Module1.IsWStringLess(null, abd, abc));
            Assert.False(Module1.IsWStringLess(null, abc, NewWString("abc")));
            Assert.True(Module1.IsWStringLess(null, NewWString("ab"), abc));

            WString* shared = NewWString("");
            // Assignment shares the buffer instead of copying it: both data pointers match and the
            // count rises to 2.
            Module1.AssignWString(shared, abc);
            Assert.True(Module1.WStringData(shared) == Module1.WStringData(abc));
            Assert.Equal(2L, References(abc));
            // Appending to a shared buffer gives shared its own copy, "abcx". abc keeps "abc" and
            // its count drops back to 1.
            Module1.AppendWChar((StringStorage*)shared, 'x');
            Assert.Equal("abcx", Text(shared));
            Assert.Equal("abc", Text(abc));
            Assert.Equal(1L, References(abc));

            WString* copy = NewWString("longer text");
            char* ownStorage = Module1.WStringData(copy);
            // The target already owns a buffer large enough for "abd" (it held 11 chars), and the
            // data pointer stays the same afterwards, so the text is copied into the existing
            // storage rather than shared.
            Module1.CopyWString(copy, abd);
            Assert.Equal("abd", Text(copy));
            Assert.True(Module1.WStringData(copy) == ownStorage);

            // After clearing, the string points back at the shared empty buffer.
            Module1.ClearWString(copy);
            Assert.Equal("", Text(copy));
            Assert.True((byte*)Module1.WStringData(copy) == (byte*)Module1.GetNullRefLb() + 24);
        }

        [Fact]
        public void StringGrowthTakesTheLargestOfGrowthMinimumAndRequest()
        {
            // The three cases check that the result is the largest of a growth figure, a minimum
            // and the request. 1000 with a request of 10 gives 1617, 4 with a request of 1 gives
            // 12, and a request of 5000 wins outright.
            Assert.Equal(1617UL, Module1.GrowCapacity(null, 1000UL, 10UL));
            Assert.Equal(12UL, Module1.GrowCapacity(null, 4UL, 1UL));
            Assert.Equal(5000UL, Module1.GrowCapacity(null, 1000UL, 5000UL));
            WString* s = NewWString("a");
            // After one append from empty, the second header word reads 8.
            Assert.Equal(8UL, ((ulong*)Module1.GetBufferHeaderKx((StringStorage*)s))[1]);
        }

        [Fact]
        public void NarrowStringIsReleasedToTheSharedEmptyBuffer()
        {
            // The header is three 64-bit words (count 1, then 3 and 2), followed by 4 bytes. The
            // string points 24 bytes in, just past the header.
            sbyte* block = Module1.AllocateWCharBuffer(null, 24UL + 4UL);
            *(long*)block = 1L;
            ((ulong*)block)[1] = 3UL;
            ((ulong*)block)[2] = 2UL;
            Utf8String* s = (Utf8String*)Zeroed(8);
            *(sbyte**)s = block + 24;
            // This string holds the only reference. After destruction its pointer is reset into
            // the shared narrow empty buffer from GetNullRefLc.
            Module1.DestroyUtf8String(s);
            Assert.True(*(byte**)s == (byte*)Module1.GetNullRefLc() + 24);
        }

        [Fact]
        public void FileNameIsAssignedFromAPositionAndFreedWithTheFile()
        {
            // The name block holds the data pointer in word 0, the length in word 2, and 31 in
            // word 3.
            hp* name = (hp*)Zeroed(32);
            string text = "C:\\models\\school.dgn";
            char* chars = (char*)Zeroed(64);
            for (int i = 0; i < text.Length; i++)
                chars[i] = text[i];
            *(char**)name = chars;
            ((ulong*)name)[2] = (ulong)text.Length;
            ((ulong*)name)[3] = 31UL;

            // Word 3 is set to 7 so the test can show that DeleteFile leaves it untouched.
            DGNFile* file = (DGNFile*)Zeroed(40);
            ((ulong*)file)[3] = 7UL;
            // Both the length word and the text are copied into the file.
            Module1.SetFileName(file, name);
            Assert.Equal((ulong)text.Length, ((ulong*)file)[2]);
            Assert.Equal(text, new string(*(char**)file));

            // The file block is reused as a name block. In C:\models\school.dgn, position 10 is
            // the second 's', so 6 chars give "school".
            Module1.AssignSubstring((hp*)file, name, 10UL, 6UL);
            Assert.Equal("school", new string(*(char**)file));
            // A start of 99 lies past the 20-char name and throws instead of copying.
            Assert.Throws<ArgumentOutOfRangeException>(() => Module1.AssignSubstring((hp*)file, name, 99UL, 1UL));

            Module1.DeleteFile(file, 0U);
            Assert.Equal(0UL, ((ulong*)file)[2]);
            Assert.Equal(7UL, ((ulong*)file)[3]);
        }

        [Fact]
        public void ContainerStorageIsAllocatedFreedAndStepped()
        {
            // A count of zero returns null.
            Assert.True(Module1.AllocateSixteenByteArray(null, 0UL) == null);
            // The limits are ulong.MaxValue divided by each element size: 16 bytes here, and 120
            // bytes for MeshParents below.
            Assert.Equal(ulong.MaxValue / 16UL, Module1.GetMaxSizeSixteenByte(null));
            Assert.Equal(ulong.MaxValue / 120UL, Module1.GetMaxSizeMeshParents(null, default(NilTag)));

            // The three words are set to the start, two elements in, and four elements in.
            gk* vector = (gk*)Zeroed(24);
            GraphicMesh** meshes = Module1.AllocateMeshPointerArray(null, 4UL);
            ((GraphicMesh***)vector)[0] = meshes;
            ((GraphicMesh***)vector)[1] = meshes + 2;
            ((GraphicMesh***)vector)[2] = meshes + 4;
            // Index 3 resolves to the fourth slot, counted from the first word.
            Assert.True(Module1.GetGraphicMeshAt(vector, 3UL) == meshes + 3);
            gi* iterator = (gi*)Zeroed(8);
            // IncrementGi steps the iterator by one pointer.
            Module1.InitializeMeshIterator(iterator, meshes, null);
            Assert.True(Module1.GetGiArray(Module1.IncrementGi(iterator)) == meshes + 1);
            // Disposal zeroes the first and third words.
            Module1.DisposeGk(vector);
            Assert.Equal(0L, ((long*)vector)[0]);
            Assert.Equal(0L, ((long*)vector)[2]);

            // Marker bytes 7 and 8 sit at the start of each 120-byte element, so a copy can be
            // traced.
            MeshParents* parents = Module1.AllocateMeshParentsArray(null, 2UL);
            ((byte*)parents)[0] = 7;
            ((byte*)parents)[120] = 8;
            MeshParents* copies = Module1.AllocateMeshParentsArray(null, 2UL);
            // Both elements are copied, and the call returns the destination end, copies + 2.
            Assert.True(Module1.CopyMeshParentsRange(null, parents, parents + 2, copies) == copies + 2);
            Assert.Equal(8, ((byte*)copies)[120]);
            cp first = default(cp), last = default(cp);
            Module1.StoreParentsPointer(&first, parents, null);
            Module1.StoreParentsPointer(&last, parents + 2, null);
            // AdvanceCp moves first to the second element.
            Assert.True(Module1.GetCpTarget(Module1.AdvanceCp(&first)) == parents + 1);
            // With first advanced, only the element marked 8 lies in range. It lands at the start
            // of copies, and the call returns the position after it.
            Assert.True(Module1.FindParentsInRange(null, first, last, copies) == copies + 1);
            Assert.Equal(8, ((byte*)copies)[0]);
            Module1.DeallocateMeshParentsArray(null, parents, 2UL);
            Module1.DeallocateMeshParentsArray(null, copies, 2UL);

            DPoint3d* points = Module1.AllocateDPoint3dsUnhinted(null, 3UL);
            // The address of the pointer variable is passed. Two points are 48 bytes, so each
            // DPoint3d takes 24.
            Assert.True((byte*)Module1.OffsetDPoint3d((StrokeList*)&points, 2UL) - (byte*)points == 48);
            Module1.DeallocateDPoint3ds(null, points, 3UL);
        }

        [Fact]
        public void HostIntVectorsAssignAndDestroy()
        {
            // Three pointer words; the second and third both end after three ints.
            BlockedVectorInt* source = (BlockedVectorInt*)Zeroed(24);
            int* ints = Module1.AllocateIntsUnhinted(null, 3UL);
            ints[0] = 4; ints[1] = 5; ints[2] = 6;
            ((int**)source)[0] = ints;
            ((int**)source)[1] = ((int**)source)[2] = ints + 3;
            BlockedVectorInt* target = (BlockedVectorInt*)Zeroed(24);
            // The values arrive in the target, and its second word ends exactly three ints past
            // its first.
            Module1.AssignBlockedVectorInt(target, source);
            int* copied = ((int**)target)[0];
            Assert.Equal(new[] { 4, 5, 6 }, new[] { copied[0], copied[1], copied[2] });
            Assert.True(((int**)target)[1] == copied + 3);
            // Destruction leaves the first word null.
            Module1.DestroyBlockedVectorInt(target);
            Assert.True(((int**)target)[0] == null);
        }

        /// <summary>
        /// Builds a 32-byte value whose first long is the key and copy-constructs a node from it.
        /// The node's links sit at offsets 0, 8 and 16, and the value at offset 32.
        /// </summary>
        private static byte* Node(jm* tree, long key)
        {
            fe* value = (fe*)Zeroed(32);
            *(long*)value = key;
            return (byte*)Module1.CopyConstructCr((cr*)tree, value, default(cr._Copy_tag), default(cj));
        }

        [Fact]
        public void TreeNodesAreFoundSteppedCopiedAndFreed()
        {
            jm* tree = (jm*)Zeroed(16);
            // The head node is created with byte 25 set to 1.
            Module1.SetListSentinel(tree);
            byte* head = *(byte**)tree;
            Assert.Equal(1, head[25]);
            // The head's offset 8 holds root, and offsets 0 and 16 hold the nodes keyed 10 and 30.
            // Both children link back to root at offset 8, and word 1 of the header holds the
            // count, 3.
            byte* left = Node(tree, 10), root = Node(tree, 20), right = Node(tree, 30);
            *(byte**)(head + 8) = root;
            *(byte**)head = left;
            *(byte**)(head + 16) = right;
            *(byte**)root = left;
            *(byte**)(root + 16) = right;
            *(byte**)(left + 8) = *(byte**)(right + 8) = root;
            ((long*)tree)[1] = 3L;

            long key = 30;
            fd* position = (fd*)Zeroed(8);
            Module1.CopyIteratorFd((cr*)tree, position, (GraphicMesh**)&key);
            Assert.Equal((long)right, *(long*)position);
            key = 25;
            // Key 25 is absent, so the lookup returns the head.
            Module1.CopyIteratorFd((cr*)tree, position, (GraphicMesh**)&key);
            Assert.Equal((long)head, *(long*)position);

            // Stepping with ResetFdArg from the head reaches the node keyed 30. Two more steps go
            // 30 to 20 to 10.
            Module1.ResetFdArg(position);
            Assert.Equal((long)right, *(long*)position);
            Module1.ResetFdArg(Module1.ResetFdArg(position));
            Assert.Equal(10L, *(long*)Module1.GetNodeValuePointer(position));
            // Three ResetFd steps go the other way: 10 to 20 to 30, then back to the head.
            Module1.ResetFd(Module1.ResetFd(Module1.ResetFd(position)));
            Assert.Equal((long)head, *(long*)position);

            jm* copy = (jm*)Zeroed(16);
            Module1.SetListSentinel(copy);
            // The copy gets count 3 and keys 10 and 30 in its outer links. Its root is a new node,
            // not the original.
            Module1.CopyAssignFa((fa*)copy, (fa*)tree);
            byte* copyHead = *(byte**)copy;
            Assert.Equal(3L, ((long*)copy)[1]);
            Assert.Equal(10L, *(long*)(*(byte**)copyHead + 32));
            Assert.Equal(30L, *(long*)(*(byte**)(copyHead + 16) + 32));
            Assert.True(*(byte**)(copyHead + 8) != root);

            // Only the left node is freed here; ReleaseJm then releases the copy.
            Module1.FreeJmNode(tree, (jk*)left);
            Module1.ReleaseJm(copy);
        }

        [Fact]
        public void StringKeyedMapFindsAndCopiesItsKeys()
        {
            NodeList* map = (NodeList*)Zeroed(16);
            Module1.ResetMapBase(map);
            byte* head = *(byte**)map;
            byte* node = (byte*)Module1.AllocateTreeNodes(null, 1UL);
            *(byte**)node = *(byte**)(node + 8) = *(byte**)(node + 16) = head;
            node[24] = 1;
            node[25] = 0;
            *(WString*)(node + 32) = *NewWString("Wall");
            *(byte**)head = *(byte**)(head + 8) = *(byte**)(head + 16) = node;
            ((long*)map)[1] = 1L;

            ListIterator* found = (ListIterator*)Zeroed(8);
            Module1.MapFindIterator((ListHead*)map, found, NewWString("Wall"));
            Assert.True(*(byte**)found == node);
            Assert.Equal("Wall", Text(Module1.WStringFromValue(Module1.ListIteratorValue(found))));
            // A missing key returns the head.
            Module1.MapFindIterator((ListHead*)map, found, NewWString("Door"));
            Assert.True(*(byte**)found == head);
            Module1.ClearListIterator(found);
            Assert.True(*(byte**)found == head);

            NodeList* copy = (NodeList*)Zeroed(16);
            Module1.ResetMapBase(copy);
            // The copied key shares the original's buffer, which raises the count to 2.
            Module1.CopyListBase((ListCopy*)copy, (ListCopy*)map);
            WString* copiedKey = (WString*)(*(byte**)(*(byte**)copy + 8) + 32);
            Assert.True(Module1.WStringData(copiedKey) == Module1.WStringData((WString*)(node + 32)));
            Assert.Equal(2L, References(copiedKey));

            // Releasing the original node's value drops the shared count back to 1.
            Module1.ReleaseValueNodeMap(null, (ValueNode*)(node + 32));
            Assert.Equal(1L, References(copiedKey));
        }

        [Fact]
        public void DequeKeepsAppendedElementsAcrossGrowth()
        {
            AdjustmentHolder* deque = (AdjustmentHolder*)Zeroed(40);
            AdjustmentFactor* value = (AdjustmentFactor*)Zeroed(32);
            for (long i = 0; i < 9; i++)
            {
                *(long*)value = i;
                // Nine values, 0 to 8, are appended. Afterwards the last element reads 8 and the
                // third header word reads 16.
                Module1.SetAdjustmentHolder(deque, value);
            }
            Assert.Equal(8L, *(long*)Module1.GetAdjustmentHolder(deque));
            Assert.Equal(16UL, ((ulong*)deque)[2]);

            // The proxy and the deque are linked to each other.
            _Container_proxy* proxy = Module1.AllocateProxyBuffer(null, 1UL);
            *(AdjustmentHolder**)proxy = deque;
            *(void**)deque = proxy;
            DequeIterator* iterator = (DequeIterator*)Zeroed(16);
            Module1.AssignDequeHead((DequeHead*)iterator, (DequeBase*)deque);
            ((ulong*)iterator)[1] = 3UL;
            // The iterator's second word is an offset of 3, and since the values start at 0, the
            // element there holds 3.
            Assert.Equal(3L, *(long*)Module1.DequeFrontValue(iterator));

            // This release zeroes word 4; ReleaseProxyHolder then clears the proxy link.
            Module1.ReleaseAdjustmentHolder(deque);
            Assert.Equal(0UL, ((ulong*)deque)[4]);
            Module1.ReleaseProxyHolder((ProxyHolder*)deque);
            Assert.True(*(void**)deque == null);
        }

        [Fact]
        public void ElementHandleLifecycleThroughTheHost()
        {
            ElementHandle* handle = (ElementHandle*)Zeroed(sizeof(ElementHandle));
            // A handle with no element has no display handler.
            Module1.InitElementHandle(handle);
            Assert.True(Module1.GetDisplayHandler(handle) == null);

            DgnModel* model = (DgnModel*)Zeroed(8);
            DgnModelRef* modelRef = (DgnModelRef*)Zeroed(8);
            modelRef->model = model;
            ElementRefBase* element = (ElementRefBase*)Zeroed(8);
            ElementHandle* bound = (ElementHandle*)Zeroed(sizeof(ElementHandle));
            Module1.InitElementHandle(bound, element, modelRef);
            Assert.True(Module1.GetDisplayHandler(bound) != null);
            Assert.True(Module1.GetModelFromRef(bound->modelRef) == model);

            // Assignment returns the target and carries over elementRef. Assigning a handle to
            // itself keeps it.
            Assert.True(Module1.AssignElementHandle2(handle, bound) == handle);
            Assert.True(handle->elementRef == element);
            Assert.True(Module1.AssignElementHandle2(handle, handle) == handle);
            Assert.True(handle->elementRef == element);

            Module1.DisposeElementHandle(handle);
            Assert.True(handle->elementRef == null && handle->modelRef == null);
        }

        [Fact]
        public void GraphicsProcessorDefaultsDeclineGeometryAndAskForFacets()
        {
            // These defaults run with a null processor. Geometry is declined with ERROR, text
            // returns SUCCESS, and SetPolyfaceMode echoes its argument.
            Assert.False(Module1.ShouldUseDefaultProcessing(null));
            Assert.True(Module1.ShouldDrawElement(null));
            Assert.True(Module1.SetPolyfaceMode(null, true));
            Assert.False(Module1.SetPolyfaceMode(null, false));
            Assert.Equal(BentleyStatus.SUCCESS, Module1.ProcessText(null, null));
            Assert.Equal(BentleyStatus.ERROR, Module1.ProcessPolyfaceQuery(null, null, false));
            Assert.Equal(DrawPurpose.ModelFacet, Module1.GetDrawPurpose(null));
            Assert.True(Module1.GetFacetOptions((IElementGraphicsProcessor*)null) == null);
        }

        [Fact]
        public void NullDestinationsAreSkipped()
        {
            GraphicCurve* curve = (GraphicCurve*)Zeroed(8);
            // With a null destination both calls do nothing and do not throw. With a destination,
            // CopyChar copies the source char.
            Module1.AssignCurvePointer(null, null, &curve);
            char value = 'q';
            Module1.CopyChar(null, null, &value);
            char target = 'a';
            Module1.CopyChar(null, &target, &value);
            Assert.Equal('q', target);
        }
    }
}
