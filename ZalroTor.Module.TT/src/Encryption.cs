using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Passphrase-based symmetric text encryption. Encrypt and Decrypt must be given identical
    /// passphrase, salt, hash name, iteration count, init vector and key size, or decryption fails
    /// or returns garbage.
    /// </summary>
    public class Encryption
    {


        /// <summary>
        /// Returns Base64 ciphertext. prmKeySize is in bits and must be a size Rijndael accepts:
        /// 128, 192 or 256. The init vector must encode to exactly 16 ASCII bytes, which is the
        /// default 128-bit block.
        /// </summary>
        public static string Encrypt(

            string prmPlainText, string prmPassPhrase,
        string prmSaltValue, string prmHashAlgorithm,
        int prmPasswordIterations, string prmInitVector,
        int prmKeySize)
        {
            //Convert strings into byte arrays.
            //Let us assume that strings only contain ASCII codes.
            //If strings include Unicode characters, use Unicode, UTF7, or UTF8
            //encoding.
            byte[] initVectorBytes;

            // ASCII turns any non-ASCII character into '?', so two different vectors could map to
            // the same bytes.
            initVectorBytes = Encoding.ASCII.GetBytes(prmInitVector);

            byte[] saltValueBytes = Encoding.ASCII.GetBytes(prmSaltValue);

            //Convert our plaintext into a byte array.
            //Let us asume that plaintext contains UTF8-encoded characters.
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(prmPlainText);

            //First, we must create a password, from which the key will be derived.
            //This password will be generated from the specified passphrase and
            //salt value. The password will be created using the specified hash
            //algorithm. Password creation can be done in several iterations.
            PasswordDeriveBytes password = new PasswordDeriveBytes(

                prmPassPhrase, saltValueBytes, prmHashAlgorithm,
        prmPasswordIterations);

            //Use the password to generate pseudo-random bytes for the encryption
            //key. Specify the size of the key in bytes (instead of bits).
            byte[] keyBytes = password.GetBytes(prmKeySize / 8);

            //Create uninitialized Rijndael encryption object.
            RijndaelManaged symmetricKey = new RijndaelManaged();

            //It is reasonable to set encryption mode to Cipher Block Chaining
            //(CBC). Use default options for other symmetric key parameters.
            symmetricKey.Mode = CipherMode.CBC;

            //Generate encryptor from the existing key bytes and initialization
            //vector. Key size will be defined based on the number of the key
            //bytes.
            ICryptoTransform encryptor = symmetricKey.CreateEncryptor(
                                                             keyBytes,
                                                             initVectorBytes);

            //Define memory stream which will be used to hold encrypted data.
            MemoryStream memoryStream = new MemoryStream();

            //Define cryptographic stream (always use Write mode for encryption).
            CryptoStream cryptoStream = new CryptoStream(memoryStream,
                                                         encryptor,
                                                         CryptoStreamMode.Write);
            //Start encrypting.
            cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);

            //Finish encrypting.
            cryptoStream.FlushFinalBlock();

            //Convert our encrypted data from a memory stream into a byte array.
            byte[] cipherTextBytes = memoryStream.ToArray();

            //Close both streams.
            memoryStream.Close();
            // Closing the MemoryStream first is harmless here because ToArray has already copied
            // the data out.
            cryptoStream.Close();
            // Base64 grows the data by a third; for example, 32 cipher bytes become 44 characters.
            string cipherText = Convert.ToBase64String(cipherTextBytes);
            //Return encrypted string.
            return cipherText;
        }

        /// <summary>
        /// Reverses Encrypt. A wrong key or vector usually throws CryptographicException on
        /// padding. Bad Base64 throws FormatException. No exception is caught here.
        /// </summary>
        public static string Decrypt(

            string prmCipherText, string prmPassPhrase,
        string prmSaltValue, string prmHashAlgorithm,
        int prmPasswordIterations, string prmInitVector,
        int prmKeySize)
        {


            //Convert strings defining encryption key characteristics into byte
            //arrays. Let us assume that strings only contain ASCII codes.
            //If strings include Unicode characters, use Unicode, UTF7, or UTF8
            //encoding.
            byte[] initVectorBytes = Encoding.ASCII.GetBytes(prmInitVector);
            byte[] saltValueBytes = Encoding.ASCII.GetBytes(prmSaltValue);

            //Convert our ciphertext into a byte array.
            byte[] cipherTextBytes = Convert.FromBase64String(prmCipherText);

            //First, we must create a password, from which the key will be
            //derived. This password will be generated from the specified
            //passphrase and salt value. The password will be created using
            //the specified hash algorithm. Password creation can be done in
            //several iterations.
            PasswordDeriveBytes password = new PasswordDeriveBytes(

                prmPassPhrase, saltValueBytes, prmHashAlgorithm,
        prmPasswordIterations);

            //Use the password to generate pseudo-random bytes for the encryption
            //key. Specify the size of the key in bytes (instead of bits).


            byte[] keyBytes = password.GetBytes(prmKeySize / 8);

            //Create uninitialized Rijndael encryption object.
            RijndaelManaged symmetricKey = new RijndaelManaged();

            //It is reasonable to set encryption mode to Cipher Block Chaining
            //(CBC). Use default options for other symmetric key parameters.
            symmetricKey.Mode = CipherMode.CBC;

            //Generate decryptor from the existing key bytes and initialization
            //vector. Key size will be defined based on the number of the key
            //bytes.
            ICryptoTransform decryptor = symmetricKey.CreateDecryptor(
                keyBytes,
                initVectorBytes);

            // The buffer is the size of the ciphertext, which is always at least as large as the
            // plaintext because of PKCS7 padding. For example, 32 cipher bytes hold at most 31
            // plaintext bytes.
            MemoryStream memoryStream = new MemoryStream(cipherTextBytes);

            // Define cryptographic stream (always use Read mode for decryption).
            CryptoStream cryptoStream = new CryptoStream(memoryStream,
                decryptor, CryptoStreamMode.Read);

            //Since we do not know how many bytes the decrypted data will occupy,
            //let us allocate the array whose size is equal to the size of the
            //encrypted data. Obviously, decrypted data size will be smaller.
            byte[] encrypted = new Byte[cipherTextBytes.Length];

            //Start decrypting.
            int decryptedByteCount = 0;
            int readCount;
            while ((readCount = cryptoStream.Read(encrypted, decryptedByteCount,
                encrypted.Length - decryptedByteCount)) > 0)
            {
                decryptedByteCount += readCount;
            }

            //Close both streams.
            memoryStream.Close();
            // Read is repeated until the stream returns no more decrypted bytes.
            // decryptedByteCount, not the buffer length, bounds the string below.
            cryptoStream.Close();

            // Decodes as UTF8 to match how Encrypt encoded the plaintext.
            string plainText = Encoding.UTF8.GetString(encrypted,
                0, decryptedByteCount);

            //Return decrypted string.
            return plainText;
        }
    }
}
