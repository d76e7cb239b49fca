using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace Common_Method
{
    /// <summary>Number texts and structures read from bytes.</summary>
    public static class ConvertFunction
    {
        // Hex digits, upper case, without "0x" and without leading zeros: 255 gives "FF".
        public static string DigitToHex(uint value)
        {
            return value.ToString("X", CultureInfo.InvariantCulture);
        }

        // The structure of type t whose bytes start at offset in data (its marshalled layout).
        public static object ByteArrayToStructure(byte[] data, Type t, int offset)
        {
            GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                return Marshal.PtrToStructure(handle.AddrOfPinnedObject() + offset, t);
            }
            finally
            {
                handle.Free();
            }
        }
    }
}
