/*
 * Converts a struct to and from a byte array by marshalling it through a temporary unmanaged
 * buffer, so the bytes follow the marshalled layout of T; each method frees its buffer in finally,
 * even when marshalling throws.
 */
using System;
using System.Runtime.InteropServices;

namespace Lanvotia
{
    /// <summary>
    /// 结构体与字节数组互相转换
    /// </summary>
    class Convertstruct
    {
        public static byte[] StructureToByte<T>(T structure)
        {
            int size = Marshal.SizeOf(typeof(T));
            byte[] bytes = new byte[size];
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(structure, buffer, false);
                Marshal.Copy(buffer, bytes, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
            return bytes;
        }

        public static T ByteToStructure<T>(byte[] bytes)
        {
            // The buffer takes the array's length, while PtrToStructure reads Marshal.SizeOf(T)
            // bytes from it.
            IntPtr buffer = Marshal.AllocHGlobal(bytes.Length);
            try
            {
                Marshal.Copy(bytes, 0, buffer, bytes.Length);
                return (T)Marshal.PtrToStructure(buffer, typeof(T));
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }
    }
}
