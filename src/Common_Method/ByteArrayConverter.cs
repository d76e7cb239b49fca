namespace Common_Method
{
    /// <summary>Numbers in byte arrays as the printer sends them: little-endian, two's complement.</summary>
    public static class ByteArrayConverter
    {
        // The first four bytes, lowest first; missing bytes count as zero.
        public static uint ToUInt32(byte[] data)
        {
            uint value = 0;
            for (int i = System.Math.Min(data.Length, 4) - 1; i >= 0; i--)
                value = (value << 8) | data[i];
            return value;
        }

        public static int ToInt32(byte[] data)
        {
            return unchecked((int)ToUInt32(data));
        }

        // Fills count bytes from offset with value.
        public static void ToSet(byte[] buffer, int offset, byte value, int count)
        {
            for (int i = offset; i < offset + count; i++)
                buffer[i] = value;
        }
    }
}
