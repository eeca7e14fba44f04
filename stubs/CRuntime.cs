// Stand-in for the C runtime of the 32-bit build: its operator new and delete, and the runtime
// structs that Module's extern declarations point at. The engine keeps addresses in 32-bit fields,
// so every block lies in regions mapped below 2 GB through libc's mmap; freed blocks are reused.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public struct _iobuf { }
public struct exception { }
public struct bad_cast { }
public struct lconv { }
public struct _s__ThrowInfo { }
public struct _Cvtvec { }
public struct _Ctypevec { }

internal static partial class Module
{
    [DllImport("libc", EntryPoint = "mmap")]
    private static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

    [DllImport("libc", EntryPoint = "munmap")]
    private static extern int munmap(IntPtr addr, UIntPtr length);

    private const long RegionSize = 64L << 20, Limit = 1L << 31;
    private static readonly object heapLock = new object();
    private static readonly Dictionary<uint, Stack<long>> freeBlocks = new Dictionary<uint, Stack<long>>();
    private static long regionNext, regionEnd, nextHint = 0x10000000;

    /// <summary>
    /// Maps a region of at least size bytes below 2 GB, trying low address hints in turn.
    /// </summary>
    private static void MapLowRegion(long size)
    {
        long length = Math.Max(RegionSize, (size + 0xFFFF) & ~0xFFFFL);
        for (; nextHint + length <= Limit; nextHint += length)
        {
            // PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE
            long block = (long)mmap((IntPtr)nextHint, (UIntPtr)(ulong)length, 3, 0x4022, -1, IntPtr.Zero);
            if (block == -1)
                continue;
            if (block > 0 && block + length <= Limit)
            {
                regionNext = block;
                regionEnd = block + length;
                nextHint = regionEnd;
                return;
            }
            munmap((IntPtr)block, (UIntPtr)(ulong)length);
        }
        throw new OutOfMemoryException("no address space left below 2 GB");
    }

    /// <summary>
    /// operator new: a block of p0 bytes, 8-byte aligned, behind an 8-byte header that keeps its size.
    /// </summary>
    public static unsafe void* @new(uint p0)
    {
        uint size = (Math.Max(p0, 1u) + 15u) & ~7u;
        lock (heapLock)
        {
            if (freeBlocks.TryGetValue(size, out var blocks) && blocks.Count > 0)
                return (void*)(blocks.Pop() + 8);
            if (regionNext + size > regionEnd)
                MapLowRegion(size);
            long block = regionNext;
            regionNext += size;
            *(uint*)block = size;
            return (void*)(block + 8);
        }
    }

    /// <summary>
    /// operator delete: keeps the block for a later new of the same size; null does nothing.
    /// </summary>
    public static unsafe void delete(void* p0)
    {
        if (p0 == null)
            return;
        long block = (long)p0 - 8;
        uint size = *(uint*)block;
        lock (heapLock)
        {
            if (!freeBlocks.TryGetValue(size, out var blocks))
                freeBlocks[size] = blocks = new Stack<long>();
            blocks.Push(block);
        }
    }
}
