// Stand-in for the C runtime and the C++ operator delete that the reader's module calls.
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Copies _Size bytes; overlapping ranges are copied from the end that keeps the source intact.
    /// </summary>
    internal static void* memmove(void* _Dst, void* _Src, ulong _Size)
    {
        byte* destination = (byte*)_Dst;
        byte* source = (byte*)_Src;
        if (destination < source)
        {
            for (ulong i = 0; i < _Size; i++)
                destination[i] = source[i];
        }
        else
        {
            for (ulong i = _Size; i > 0; i--)
                destination[i - 1] = source[i - 1];
        }
        return _Dst;
    }

    /// <summary>
    /// Sized delete: frees a block that the module's allocator handed out; the size is not needed.
    /// </summary>
    internal static void delete(void* pointer, ulong size)
    {
        if (pointer != null)
            Marshal.FreeHGlobal((IntPtr)pointer);
    }

    /// <summary>
    /// An exception_ptr is two pointers; no exception object is ever shared here, so a copy takes
    /// both words and a destroy clears them.
    /// </summary>
    internal static void __ExceptionPtrCopy(void* _Dest, void* _Src)
    {
        ((long*)_Dest)[0] = ((long*)_Src)[0];
        ((long*)_Dest)[1] = ((long*)_Src)[1];
    }

    internal static void __ExceptionPtrDestroy(void* _Ptr)
    {
        ((long*)_Ptr)[0] = 0L;
        ((long*)_Ptr)[1] = 0L;
    }
}
