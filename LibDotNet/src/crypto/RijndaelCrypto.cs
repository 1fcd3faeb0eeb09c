/*
 * Encrypts a UTF-8 string to a Base64 string with RijndaelManaged, and decrypts it back, using the
 * UTF-8 bytes of the key and IV strings given at construction. Both methods build a new cipher
 * object from the same stored mode, key size and padding, so a string decrypts only with matching
 * settings. The defaults are CBC, 256-bit keys and zero padding.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace com.aldaza.crypto
{
    public class RijndaelCrypto
    {

        string _key = "";
        string _iv="";
        CipherMode _mode = CipherMode.CBC;
        /// <summary>
        /// The key string's UTF-8 byte count must equal KeySize / 8, so 32 bytes for 256. With the
        /// default 128-bit block, the IV must be 16 bytes, or CreateEncryptor and CreateDecryptor
        /// throw.
        /// </summary>
        int _keySize = 256;
        /// <summary>
        /// Zero padding is not stripped on decryption, so "Hi" comes back as "Hi" followed by 14
        /// '\0' characters, which fill its 16-byte block.
        /// </summary>
        PaddingMode _padding = PaddingMode.Zeros;
		
        public RijndaelCrypto(string key, string iv)
        {
            _key = key;
            _iv = iv;            
        }

        public RijndaelCrypto(string key, string iv, CipherMode mode, int keySize, PaddingMode padding)
            : this(key, iv)
        {
            _mode=mode;
            _keySize=keySize;
            _padding=padding;
        }
		
        public string encrypt(string stringUtf8)
        {
            byte[] bString = Encoding.UTF8.GetBytes(stringUtf8);
            
            byte[] keyb = Encoding.UTF8.GetBytes(_key);
            byte[] IV =Encoding.UTF8.GetBytes(_iv) ;            
            
            RijndaelManaged rijndael = new RijndaelManaged();
            rijndael.Mode = _mode;
            rijndael.KeySize = _keySize;
            rijndael.Padding = _padding;
            ICryptoTransform rEncrypt = rijndael.CreateEncryptor(keyb, IV);
            MemoryStream writeStream = new MemoryStream();
            CryptoStream rjn = new CryptoStream(writeStream, rEncrypt, CryptoStreamMode.Write);
            
            rjn.Write(bString, 0, bString.Length);
            // FlushFinalBlock pads and writes the last block into writeStream; ToArray is read
            // after it so the final block is included.
            rjn.FlushFinalBlock();
            byte[] bEncrypt = writeStream.ToArray();
            writeStream.Close();
            rjn.Close();
            return Convert.ToBase64String(bEncrypt);
        }

        public string decrypt(string stringBase64)
        {
            byte[] bBase64 =Convert.FromBase64String(stringBase64);

            byte[] keyb = Encoding.UTF8.GetBytes(_key);
            byte[] IV= Encoding.UTF8.GetBytes(_iv);

            RijndaelManaged rijndael = new RijndaelManaged();
            rijndael.Mode = _mode;
            rijndael.KeySize = _keySize;
            rijndael.Padding = _padding;
            ICryptoTransform rDecrypt = rijndael.CreateDecryptor(keyb, IV);
            MemoryStream writeStream = new MemoryStream(bBase64);
            CryptoStream rjn =
                       new CryptoStream(writeStream,
                       rDecrypt, CryptoStreamMode.Read);
            // Plaintext is never longer than its ciphertext, so a buffer of the ciphertext length
            // is enough; only the iDecrypt bytes actually read are decoded.
            byte[] bDecrypt = new byte[bBase64.Length];
            int iDecrypt = rjn.Read(bDecrypt, 0, bDecrypt.Length);
            writeStream.Close();
            rjn.Close();

            return Encoding.UTF8.GetString(bDecrypt, 0, iDecrypt);
        }
    }
}
