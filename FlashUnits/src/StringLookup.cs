/*
 * Returns strings by integer key, reading each from an embedded resource on first request and
 * decrypting it with StreamCipher. The result is cached in interned form. The first call opens the
 * stream and reads a header that selects either one key shared by all entries or per-entry keys.
 * Each entry's stream offset is the key XORed with a constant. Once all 365 entries are cached,
 * the stream and keys are released and later calls read the cache without locking.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

internal static class StringLookup
{
    private static readonly Dictionary<int, string> cache = new Dictionary<int, string>(365);

    private static BinaryReader reader;

    private static byte[] sharedKey;

    private static short keyLength;

    private static bool hexMode;

    private static byte[] publicKeyToken;

    private static bool completed;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string LookupString(int globalKey)
    {
        // After completion the cache is only read, so no lock is needed; an unknown key returns
        // null.
        if (StringLookup.completed)
        {
            string result;
            StringLookup.cache.TryGetValue(globalKey, out result);
            return result;
        }
        string str;
        lock (StringLookup.cache)
        {
            if (StringLookup.cache.TryGetValue(globalKey, out str))
                return str;
            if (StringLookup.reader == null)
            {
                Assembly executingAssembly = Assembly.GetExecutingAssembly();
                StringLookup.hexMode = false;
                StringLookup.reader = new BinaryReader(executingAssembly.GetManifestResourceStream("\u2002\u2008\u2007\u2006\u2004\u2003\u200A\u2008\u200A\u2008"));
                short headerLength = (short)((int)StringLookup.reader.ReadInt16() ^ 3507);
                // A zero header selects per-entry keys and reads their common length next; any
                // other value is the length of one shared key that follows.
                if ((int)headerLength == 0)
                    StringLookup.keyLength = (short)((int)StringLookup.reader.ReadInt16() ^ 12196);
                else
                    StringLookup.sharedKey = StringLookup.reader.ReadBytes((int)headerLength);
                Assembly assembly = executingAssembly;
                AssemblyName name = assembly.GetName();
                StringLookup.publicKeyToken = name.GetPublicKeyToken();
                if (StringLookup.publicKeyToken != null && StringLookup.publicKeyToken.Length == 0)
                    StringLookup.publicKeyToken = (byte[])null;
            }
            int position = globalKey ^ -939114413;
            StringLookup.reader.BaseStream.Position = (long)position;
            byte[] key;
            if (StringLookup.sharedKey != null)
            {
                key = StringLookup.sharedKey;
            }
            else
            {
                // A stored key length of -1 means each entry carries its own masked Int16 length
                // just before its key bytes.
                short length = StringLookup.keyLength != (short)-1 ? StringLookup.keyLength : (short)((int)StringLookup.reader.ReadInt16() ^ -23504 ^ position);
                key = (int)length == 0 ? (byte[])null : StringLookup.reader.ReadBytes((int)length);
            }
            int count = StringLookup.reader.ReadInt32() ^ position ^ -1453332217;
            // The top bit of the count marks one-byte characters. For example, an unmasked value
            // of 0x80000005 means 5 bytes, decoded one char per byte.
            bool isAscii = (count & int.MinValue) != 0;
            if (isAscii)
                count &= int.MaxValue;
            byte[] data = StreamCipher.XorWithKeyStream(key, StringLookup.reader.ReadBytes(count));
            // With a public key token present, its eight bytes, each rotated left by three bits,
            // are XORed cyclically over the data.
            if (StringLookup.publicKeyToken != null != StringLookup.hexMode)
            {
                for (int index = 0; index < count; ++index)
                {
                    byte tokenByte = StringLookup.publicKeyToken[index & 7];
                    byte rotated = (byte)((uint)tokenByte << 3 | (uint)tokenByte >> 5);
                    data[index] = (byte)((uint)data[index] ^ (uint)rotated);
                }
            }
            // Otherwise the bytes are decoded as UTF-16 little-endian through Encoding.Unicode.
            if (isAscii && !StringLookup.hexMode)
            {
                char[] chArray = new char[count];
                for (int index = 0; index < count; ++index)
                    chArray[index] = (char)data[index];
                str = new string(chArray);
            }
            else
                str = Encoding.Unicode.GetString(data, 0, data.Length);
            if (StringLookup.hexMode)
                str = (globalKey + count ^ 936568).ToString("X");
            str = string.Intern(str);
            StringLookup.cache.Add(globalKey, str);
            // 365 matches the cache capacity. Reaching it means every entry has been read, so the
            // reader is closed and the completed flag enables lock-free lookups.
            if (StringLookup.cache.Count != 365)
                return str;
            StringLookup.reader.Close();
            StringLookup.reader = (BinaryReader)null;
            StringLookup.publicKeyToken = (byte[])null;
            StringLookup.sharedKey = (byte[])null;
            StringLookup.completed = true;
            return str;
        }
    }
}
