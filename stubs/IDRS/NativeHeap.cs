// Stand-in for the native engine library that IDRSNET wraps: its heap. Every native object is a
// zeroed block allocated here, perhaps owned by another; the heap keeps the live ones, so a second
// free is refused, and freeing a block frees the blocks that it owns.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace IDRS
{
    public static unsafe class NativeHeap
    {
        private static readonly Dictionary<nint, nint> s_xOwnerOf = new Dictionary<nint, nint>();

        public static T* New<T>(void* pOwner = null) where T : unmanaged
        {
            return NewArray<T>(1, pOwner);
        }

        public static T* NewArray<T>(long lCount, void* pOwner = null) where T : unmanaged
        {
            T* p = (T*)NativeMemory.AllocZeroed((nuint)Math.Max(lCount, 1), (nuint)sizeof(T));
            lock (s_xOwnerOf)
            {
                s_xOwnerOf.Add((nint)p, (nint)pOwner);
            }
            return p;
        }

        /// <summary>
        /// Moves the first lUsed items of p into a new zeroed block of lCount items, owned by
        /// pOwner, and frees the old block.
        /// </summary>
        public static void Grow<T>(ref T* p, long lUsed, long lCount, void* pOwner) where T : unmanaged
        {
            T* pNew = NewArray<T>(lCount, pOwner);
            Buffer.MemoryCopy(p, pNew, lCount * sizeof(T), lUsed * sizeof(T));
            Release(ref p);
            p = pNew;
        }

        /// <summary>
        /// Copies the string into native memory, ended by a zero.
        /// </summary>
        public static char* NewString(string str, void* pOwner = null)
        {
            char* p = NewArray<char>(str.Length + 1, pOwner);
            str.AsSpan().CopyTo(new Span<char>(p, str.Length));
            return p;
        }

        /// <summary>
        /// Copies the string into native memory as UTF-8, ended by a zero.
        /// </summary>
        public static sbyte* NewNarrowString(string str, void* pOwner = null)
        {
            byte[] xBytes = Encoding.UTF8.GetBytes(str);
            sbyte* p = NewArray<sbyte>(xBytes.Length + 1, pOwner);
            Marshal.Copy(xBytes, 0, (nint)p, xBytes.Length);
            return p;
        }

        /// <summary>
        /// Frees the object that p points at, with everything it owns, and clears p; a null p is
        /// left alone.
        /// </summary>
        public static void Release<T>(ref T* p) where T : unmanaged
        {
            if (p == null)
            {
                return;
            }
            var xFreed = new List<nint> { (nint)p };
            lock (s_xOwnerOf)
            {
                if (!s_xOwnerOf.Remove((nint)p))
                {
                    throw new InvalidOperationException("The pointer is not a live native object.");
                }
                for (int i = 0; i < xFreed.Count; i++)
                {
                    foreach (KeyValuePair<nint, nint> xEntry in s_xOwnerOf)
                    {
                        if (xEntry.Value == xFreed[i])
                        {
                            xFreed.Add(xEntry.Key);
                        }
                    }
                }
                foreach (nint pFreed in xFreed)
                {
                    s_xOwnerOf.Remove(pFreed);
                }
            }
            foreach (nint pFreed in xFreed)
            {
                NativeMemory.Free((void*)pFreed);
            }
            p = null;
        }

        public static bool IsLive(void* p)
        {
            lock (s_xOwnerOf)
            {
                return s_xOwnerOf.ContainsKey((nint)p);
            }
        }
    }
}
