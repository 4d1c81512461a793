/// <summary>
/// Transforms data in place and returns the same array. Each byte is XORed with key[1], with the
/// previous input byte plus 3 (seeded from the length and key[1]), and with a generator byte. The
/// generator state is seeded from key[0], key[2] and that seed and stepped every second byte; its
/// low output byte is used first, then its high byte.
/// </summary>
internal static class StreamCipher
{
    public static byte[] XorWithKeyStream(byte[] key, byte[] data)
    {
        byte keyByte = key[1];
        int length = data.Length;
        byte previous = (byte)((byte)length + 11 ^ (byte)((byte)keyByte + 7));
        uint state = (uint)((long)((long)key[0] | (long)((long)((long)((ulong)key[2]) << 8))) + (long)(((long)((long)((ulong)previous)) << 3)));
        ushort keyStream = 0;
        for (int i = 0; i < length; i++)
        {
            if ((i & 1) == 0)
            {
                state = (uint)((uint)state * 214013u + 2531011u);
                keyStream = (ushort)((uint)state >> 16);
            }
            byte streamByte = (byte)keyStream;
            keyStream >>= 8;
            byte current = (byte)data[i];
            data[i] = (byte)((byte)current ^ (byte)keyByte ^ (byte)((byte)previous + 3) ^ (byte)streamByte);
            previous = current;
        }
        return data;
    }
}
