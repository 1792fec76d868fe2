/*
 * Declares enums for key selection and operation state, and a packed struct for native marshaling.
 */
using System.Runtime.InteropServices;

namespace Lanvotia
{
    enum EncryptionKeyEnum
    {
        KeyA = 0,
        KeyB
    }

    public enum OP_STATE
    {
        OP_CLOSE = 0,
        OP_OPEN,
        OP_WHICHCHIP,
        OP_INIT
    }

    /// <summary>
    /// Pack = 1 with three inline 13-byte arrays gives a 39-byte block without padding; an array
    /// shorter than 13 makes marshaling throw.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct Scratch_ag
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public byte[] arr_ac;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public byte[] arr_bc;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public byte[] arr_uc;
    }
}
