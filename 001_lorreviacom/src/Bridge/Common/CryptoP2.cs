/*
 * Encrypts and authenticates data under a key derived from a string, in byte and Base64-text
 * forms. The constructor derives both keys once. Encode builds IV, cipher and MAC into one array.
 * Decode checks the length and the MAC before it decrypts, so a wrong key or altered text fails
 * before any padding is read. Length, MAC, padding and Base64 failures all come out as
 * DecodeException. An instance holds only the two derived keys and makes a new Aes and HMAC for
 * each call.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// AES-128 (CBC, PKCS7) keyed by a string. The key and a MAC key come from the string through
    /// PBKDF2; a cipher text is a random IV, the encrypted data and 16 bytes of HMAC-SHA256 over
    /// both, so its length depends only on the plain length and a wrong key is detected.
    /// </summary>
    public class CryptoP2
    {
        private const int c_BlockBytes = 16;
        private const int c_MacBytes = 16;
        private static readonly byte[] s_Salt = Encoding.ASCII.GetBytes("lorrevia.com.CryptoP2");

        private readonly byte[] m_Key;
        private readonly byte[] m_MacKey;

        public CryptoP2(string inKey)
        {
            // PBKDF2 runs 10000 rounds on the UTF-8 key with a fixed salt. The two GetBytes calls
            // take consecutive output, so the AES key is bytes 0-15 and the MAC key bytes 16-47;
            // swapping the calls would change both keys.
            using (Rfc2898DeriveBytes _DeriveBytes = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(inKey ?? string.Empty), s_Salt, 10000))
            {
                m_Key = _DeriveBytes.GetBytes(16);
                m_MacKey = _DeriveBytes.GetBytes(32);
            }
        }

        public byte[] Encode(byte[] inPlain)
        {
            using (Aes _Aes = Aes.Create())
            {
                _Aes.Key = m_Key;
                _Aes.GenerateIV();
                byte[] _Cipher;
                using (ICryptoTransform _Encryptor = _Aes.CreateEncryptor())
                {
                    // PKCS7 always adds 1 to 16 bytes, so n plain bytes give 16 × (n / 16 + 1)
                    // cipher bytes: 5 give 16, and 16 give 32.
                    _Cipher = _Encryptor.TransformFinalBlock(inPlain, 0, inPlain.Length);
                }
                // Layout: the IV in bytes 0-15, the cipher after it, the MAC in the last 16. For 5
                // plain bytes that is 16 + 16 + 16 = 48 bytes, or 64 Base64 characters.
                byte[] _Result = new byte[c_BlockBytes + _Cipher.Length + c_MacBytes];
                Buffer.BlockCopy(_Aes.IV, 0, _Result, 0, c_BlockBytes);
                Buffer.BlockCopy(_Cipher, 0, _Result, c_BlockBytes, _Cipher.Length);
                // The MAC covers the IV and the cipher, the first 16 + cipher length bytes of
                // _Result. Of the 32-byte HMAC only the first 16 bytes are kept.
                Buffer.BlockCopy(doMac(_Result, c_BlockBytes + _Cipher.Length), 0, _Result, c_BlockBytes + _Cipher.Length, c_MacBytes);
                return _Result;
            }
        }

        public byte[] Decode(byte[] inCipher)
        {
            try
            {
                int _DataLength = inCipher.Length - c_MacBytes;
                // The data part must hold the IV and at least one block, in whole blocks. A
                // 48-byte input passes with 32 data bytes, while 40 (24 data bytes) or 31 fail.
                if (_DataLength < c_BlockBytes * 2 || _DataLength % c_BlockBytes != 0)
                {
                    throw new CryptographicException("Invalid cipher length");
                }
                byte[] _Mac = doMac(inCipher, _DataLength);
                // Every MAC byte is compared and the differences are OR-ed, so the loop takes the
                // same steps wherever a mismatch lies. Any difference means a wrong key or changed
                // text.
                int _Difference = 0;
                for (int _i = 0; _i < c_MacBytes; _i++)
                {
                    _Difference |= _Mac[_i] ^ inCipher[_DataLength + _i];
                }
                if (_Difference != 0)
                {
                    throw new CryptographicException("The key does not match");
                }
                using (Aes _Aes = Aes.Create())
                {
                    _Aes.Key = m_Key;
                    byte[] _IV = new byte[c_BlockBytes];
                    Buffer.BlockCopy(inCipher, 0, _IV, 0, c_BlockBytes);
                    _Aes.IV = _IV;
                    using (ICryptoTransform _Decryptor = _Aes.CreateDecryptor())
                    {
                        // Decryption reads from after the IV up to the MAC. A padding error here
                        // is a CryptographicException too.
                        return _Decryptor.TransformFinalBlock(inCipher, c_BlockBytes, _DataLength - c_BlockBytes);
                    }
                }
            }
            catch (CryptographicException ex)
            {
                // Only CryptographicException is wrapped; other exceptions, such as one from a
                // null array, pass out as they are.
                throw new DecodeException(ex);
            }
        }

        /// <summary>
        /// The Base64 of the cipher text of the UTF-8 text.
        /// </summary>
        public string Encode(string inPlain)
        {
            return Convert.ToBase64String(Encode(Encoding.UTF8.GetBytes(inPlain)));
        }

        public string Decode(string inCipher)
        {
            byte[] _Cipher;
            try
            {
                _Cipher = Convert.FromBase64String(inCipher);
            }
            catch (FormatException ex)
            {
                // Text that is not Base64 is also reported as DecodeException, before any cipher
                // check.
                throw new DecodeException(ex);
            }
            return Encoding.UTF8.GetString(Decode(_Cipher));
        }

        /// <summary>
        /// Each call makes a new HMAC-SHA256 over the first inLength bytes. It returns all 32
        /// bytes, and callers use the first 16.
        /// </summary>
        private byte[] doMac(byte[] inData, int inLength)
        {
            using (HMACSHA256 _HMAC = new HMACSHA256(m_MacKey))
            {
                return _HMAC.ComputeHash(inData, 0, inLength);
            }
        }
    }
}
