/*
 * Turns a stream holding a packed resource into plain bytes. The stream starts with a three-byte
 * header whose first byte, bit-inverted, carries flags, and the data after it may be
 * DES-encrypted, deflate-compressed, or both. Decrypt decrypts into one shared MemoryStream,
 * inflates that output (or the raw input) into a second shared MemoryStream, and copies the last
 * stage out with ToArray. Both buffers live in static fields made once by the static constructor,
 * so calls are serialized on syncRoot and each stage clears its buffer before writing. The helpers
 * parse the assembly's full name, and the token bytes serve as the fallback DES key.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Reflection;
namespace A
{
    class EmbeddedResourceReader
    {
        /// <summary>
        /// Starts both shared buffers as empty streams and sets the capacity fields to sentinels:
        /// Int32.MaxValue means size the decrypt buffer from the input length, and Int32.MinValue
        /// means twice the source length.
        /// </summary>
        static EmbeddedResourceReader()
        {
            decryptBuffer = 
                    null;
            inflateBuffer = 
                    null;
            decryptCapacity = 
                    Int32.MaxValue;
            inflateCapacity = 
                    Int32.MinValue;
            decryptBuffer = 
                    new MemoryStream (0);
            inflateBuffer = 
                    new MemoryStream (0);

            syncRoot = 
                    new Object ();
        } 

        /// <summary>
        /// Lock object guarding the two static buffers, which each Decrypt call overwrites.
        /// </summary>
        private static readonly Object syncRoot;

        public EmbeddedResourceReader ()
        {
        } 

        /// <summary>
        /// Returns the text before the first comma of the full name, so "Lib, Culture=neutral"
        /// gives "Lib"; a name with no comma is returned whole.
        /// </summary>
        private static String GetResourceName (Assembly 
                    assembly)
        {
            String       name = 
                         assembly.FullName;
            Int32        index = 
                         name.IndexOf (',');

            if (index >= 0)
                name = 
                        name.Substring (0, 
                        index);

            return name;
        } 

        private static readonly Int32 decryptCapacity;

        private static readonly Int32 inflateCapacity;

        /// <summary>
        /// Finds the PublicKeyToken= entry, in either casing, and turns its 16 hex digits into 8
        /// bytes; returns null when the entry is absent, reads null, or any step throws.
        /// </summary>
        private static byte[] GetPublicKeyToken (Assembly 
                    assembly)
        {
            try
            {
                String   fullName = 
                         assembly.FullName;
                Int32    index = 
                         fullName.IndexOf ("PublicKeyToken=");
                if (index < 0)
                    index = 
                            fullName.IndexOf ("publickeytoken=");
                if (index < 0)
                    return null;
                // Skips the 15 characters of "PublicKeyToken=" to land on the first token digit.
                index += 15;
                if (fullName [index] == 
                        'n' || fullName [index] 
                        == 'N')
                    return null;
                String    token = 
                          fullName.Substring (index, 
                          16);
                Int64     tokenValue = 
                          Int64.Parse (token, 
                          System.Globalization.NumberStyles.HexNumber);
                Byte []   tokenBytes = 
                          BitConverter.GetBytes (tokenValue);
                // BitConverter emits the least significant byte first on little-endian machines,
                // so reversing restores the digit order: "0123456789abcdef" becomes 01 23 45 67 89
                // AB CD EF.
                Array.Reverse (tokenBytes);
                return tokenBytes;
            }
            catch
                {
                }

            return null;
        } 

        private static MemoryStream decryptBuffer;

        private static MemoryStream inflateBuffer;

        internal static byte[] Decrypt (SByte 
                    flags, Stream input)
        {
            lock (syncRoot)
            {
                Stream     source = input;
                MemoryStream    result = 
                                        null;
                // Only the first header byte carries flags, stored inverted: 0xF5 becomes 0x0A
                // after the complement, setting both 0x02 (DES) and 0x08 (deflate), while 0xFD
                // gives 0x02, DES only.
                UInt16     header = 
                                        (UInt16)input.ReadByte ();
                header = (UInt16)~header;
                // The other two header bytes are read and ignored so the stream sits at the data.
                for (var  i = 1; i 
                        < 3; i++)
                {
                    input.ReadByte ();
                }
                if ((header & 0x0002) != 0)
                {
                    DESCryptoServiceProvider des = 
                                    new DESCryptoServiceProvider ();
                    // After the header come an 8-byte IV and then an 8-byte key, both read
                    // straight from the stream.
                    Byte []              iv = new Byte [8];
                    input.Read (iv, 
                                    0, 8);
                    des.IV = iv;
                    Byte []              key = new Byte [8];
                    input.Read (key, 
                                    0, 8);
                    Boolean              keyIsEmpty = true;
                    foreach (Byte        keyByte 
                                         in key)
                        if (keyByte != 0)
                            {
                            keyIsEmpty = false;
                            break;
                            }

                    // When all eight key bytes are zero, the executing assembly's public key token
                    // bytes replace them.
                    if (keyIsEmpty) key = 
                                    GetPublicKeyToken (Assembly.GetExecutingAssembly 
                                    ());
                    des.Key = key;
                    if (decryptBuffer == null)
                        if (decryptCapacity == Int32.MaxValue)
                            decryptBuffer.Capacity = 
                                    (Int32)input.Length;
                        else
                            decryptBuffer.Capacity = decryptCapacity;
                    // Truncating and rewinding drops whatever the previous call left in the shared
                    // buffer.
                    decryptBuffer.SetLength (0L);
                    decryptBuffer.Position = 0L;
                    ICryptoTransform decryptor = 
                                    des.CreateDecryptor ();
                    Int32            inputBlockSize = 
                                             decryptor.InputBlockSize;
                    Byte []          outputBlock = 
                                             new Byte [decryptor.OutputBlockSize];
                    Byte []          inputBlock = 
                                             new Byte [decryptor.InputBlockSize];
                    Int32            position = (Int32)input.Position;
                    // Full blocks go through TransformBlock only while another block follows, so
                    // the last block, even a full one, reaches TransformFinalBlock, which strips
                    // the padding. With 8-byte DES blocks, data at 19 (3+8+8) and length 43, the
                    // blocks at 19 and 27 loop; 35+8 is not below 43, so the final 8 bytes finish.
                    // Position is counted by hand, so each Read must fill its block.
                    while (position + 
                            inputBlockSize < input.Length)
                    {
                        input.Read (inputBlock, 
                                0, inputBlockSize);
                        Int32 written = decryptor.TransformBlock 
                                    (inputBlock, 0, inputBlockSize, 
                                    outputBlock, 0);
                        decryptBuffer.Write (outputBlock, 
                                0, written);
                        position += inputBlockSize;
                    }
                    input.Read (inputBlock, 
                                0, (Int32)(input.Length - position));
                    Byte [] finalBlock = 
                                    decryptor.TransformFinalBlock (inputBlock, 
                                    0, (Int32)(input.Length - position));
                    decryptBuffer.Write (finalBlock, 
                            0, finalBlock.Length);
                    // Later stages read the decrypted bytes, rewound to the start, instead of the
                    // raw input.
                    source = decryptBuffer;
                    source.Position = 0L;
                    result = decryptBuffer;
                }
                if ((header & 0x0008) != 0)
                {
                    // If inflation throws, the error is swallowed and result keeps the decrypted
                    // buffer, or stays null when no DES stage ran.
                    try
                    {
                        if (inflateBuffer == null)
                            if (inflateCapacity == Int32.MinValue)
                                inflateBuffer.Capacity = (Int32)source.Length 
                                        * 2;
                            else
                                inflateBuffer.Capacity = inflateCapacity;
                        inflateBuffer.SetLength (0L);
                        inflateBuffer.Position = 0L;
                        // Inflates raw deflate data from source, which is either the decrypted
                        // buffer or the input just past the header.
                        System.IO.Compression.DeflateStream inflater = 
                                    new System.IO.Compression.DeflateStream (source, 
                                    System.IO.Compression.CompressionMode.Decompress);
                        Int32               bufferSize = 1000;
                        Byte []             buffer = new Byte [1000];
                        Int32               read;
                        // Reads 1000-byte chunks and stops after the first read that returns fewer
                        // bytes.
                        do
                            {
                            read = inflater.Read 
                                        (buffer, 0, bufferSize);
                            if (read > 0)
                                inflateBuffer.Write (buffer, 
                                        0, read);
                            }
                        while (read >= bufferSize);
                        result = inflateBuffer;
                    }
                    catch (Exception )
                    {
                    }
                }
                // ToArray copies the buffer, so the returned array stays valid after the next call
                // clears the shared stream.
                if (result != null)
                    return result.ToArray ();
                // When no stage produced a result, the bytes after the header are returned
                // unchanged; a 10-byte stream yields its last 7 bytes.
                Byte [] remaining = new Byte [input.Length 
                        - input.Position];
                input.Read (remaining, 
                        0, remaining.Length);
                return remaining;
            }
        }
    }
}
