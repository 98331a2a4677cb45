// Stand-in for the native engine library that IDRSNET wraps: its heap. Every native object is a
// zeroed struct allocated here; the heap keeps the live ones, so a second free is refused.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace IDRS
{
    public static unsafe class NativeHeap
    {
        private static readonly HashSet<nint> s_xLive = new HashSet<nint>();

        public static T* New<T>() where T : unmanaged
        {
            T* p = (T*)NativeMemory.AllocZeroed((nuint)sizeof(T));
            lock (s_xLive)
            {
                s_xLive.Add((nint)p);
            }
            return p;
        }

        /// <summary>
        /// Copies the string into native memory, ended by a zero; it is freed through Release.
        /// </summary>
        public static char* NewString(string str)
        {
            char* p = (char*)NativeMemory.AllocZeroed((nuint)(str.Length + 1), sizeof(char));
            str.AsSpan().CopyTo(new Span<char>(p, str.Length));
            lock (s_xLive)
            {
                s_xLive.Add((nint)p);
            }
            return p;
        }

        /// <summary>
        /// Frees the object that p points at and clears p; a null p is left alone.
        /// </summary>
        public static void Release<T>(ref T* p) where T : unmanaged
        {
            if (p == null)
            {
                return;
            }
            lock (s_xLive)
            {
                if (!s_xLive.Remove((nint)p))
                {
                    throw new InvalidOperationException("The pointer is not a live native object.");
                }
            }
            NativeMemory.Free(p);
            p = null;
        }

        public static bool IsLive(void* p)
        {
            lock (s_xLive)
            {
                return s_xLive.Contains((nint)p);
            }
        }
    }
}
