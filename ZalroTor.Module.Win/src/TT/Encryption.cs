namespace ZalroTor.Module.TT {
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// This class uses a symmetric key algorithm (Rijndael/AES) to encrypt and 
    /// decrypt data. As long as encryption and decryption routines use the same
    /// parameters to generate the keys, the keys are guaranteed to be the same.
    /// </summary>
    public class Encryption
    {
    
        #region Encryption

        /// <summary>
        /// Encrypts specified plaintext using Rijndael symmetric key algorithm
        /// and returns a base64-encoded result.
        /// </summary>
        /// <param name="prmPlainText">
        /// Plaintext value to be encrypted.
        /// </param>
        /// <param name="prmPassPhrase">
        /// Passphrase from which a pseudo-random password will be derived. The
        /// derived password will be used to generate the encryption key.
        /// Passphrase can be any string. In this example we assume that this
        /// passphrase is an ASCII string.
        /// </param>
        /// <param name="prmSaltValue">
        /// Salt value used along with passphrase to generate password. Salt can
        /// be any string. In this example we assume that salt is an ASCII string.
        /// </param>
        /// <param name="prmHashAlgorithm">
        /// Hash algorithm used to generate password, e.g. "SHA1".
        /// </param>
        /// <param name="prmPasswordIterations">
        /// Number of iterations used to generate password.
        /// </param>
        /// <param name="prmInitVector">
        /// Initialization vector (or IV). This value is required to encrypt the
        /// first block of plaintext data. For RijndaelManaged class IV must be 
        /// exactly 16 ASCII characters long.
        /// </param>
        /// <param name="prmKeySize">
        /// Size of encryption key in bits. Allowed values are: 128, 192, and 256. 
        /// Longer keys are more secure than shorter keys.
        /// </param>
        /// <returns>
        /// Encrypted value formatted as a base64-encoded string.
        /// </returns>
        public static string Encrypt(string    prmPlainText,
                                     string    prmPassPhrase,
                                     string    prmSaltValue,
                                     string    prmHashAlgorithm,
                                     int       prmPasswordIterations,
                                     string    prmInitVector,
                                     int       prmKeySize)
        {    
        
            // Convert strings defining encryption key characteristics into byte
            // arrays. Let us assume that strings only contain ASCII codes.
            byte[] initVectorBytes = Encoding.ASCII.GetBytes(prmInitVector);
            // Salt and IV are read as ASCII, so any character above 127 becomes '?', and two
            // different salts can give the same key.
            byte[] saltValueBytes  = Encoding.ASCII.GetBytes(prmSaltValue);

            // Convert our plaintext into a byte array.
            // Let us assume that plaintext contains UTF8-encoded characters.
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(prmPlainText);

            // First, we must create a password, from which the key will be derived.
            // This password will be generated from the specified passphrase and 
            // salt value. The password will be created using the specified hash 
            // algorithm. Password creation can be done in several iterations.
            PasswordDeriveBytes password = new PasswordDeriveBytes(prmPassPhrase,
                                                                   saltValueBytes,
                                                                   prmHashAlgorithm,
                                                                   prmPasswordIterations);

            // Use the password to generate pseudo-random bytes for the encryption
            // key. Specify the size of the key in bytes (instead of bits).
            byte[] keyBytes = password.GetBytes(prmKeySize / 8);
 
            // Create uninitialized Rijndael encryption object.
            RijndaelManaged symmetricKey = new RijndaelManaged();

            // It is reasonable to set encryption mode to Cipher Block Chaining
            // (CBC). Use default options for other symmetric key parameters.
            symmetricKey.Mode = CipherMode.CBC;

            // Generate encryptor from the existing key bytes and initialization 
            // vector. Key size will be defined based on the number of the key 
            // bytes.
            ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes, 
                                                                      initVectorBytes);

            // Define memory stream which will be used to hold encrypted data.
            MemoryStream memoryStream = new MemoryStream();

            // Define cryptographic stream (always use Write mode for encryption).
            CryptoStream cryptoStream = new CryptoStream(memoryStream,
                                                         encryptor,
                                                         CryptoStreamMode.Write);
            // Start encrypting.
            cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);

            // Finish encrypting.
            cryptoStream.FlushFinalBlock();

            // Convert our encrypted data from a memory stream into a byte array.
            byte[] cipherTextBytes = memoryStream.ToArray();

            // Close both streams.
            memoryStream.Close();
            // The memory stream is closed before the crypto stream; the bytes were already copied
            // by ToArray after FlushFinalBlock, so no output is lost.
            cryptoStream.Close();

            // Convert encrypted data into a base64-encoded string.
            string cipherText = Convert.ToBase64String(cipherTextBytes);
            
            // Return encrypted string.
            return cipherText;
            }

		/// <summary>
		/// Must get the same passphrase, salt, hash name, iteration count, IV and key size used in
		/// Encrypt, or a different key comes out and decryption fails or yields other text.
		/// </summary>
		public static string Decrypt(string    prmCipherText,
									string    prmPassPhrase,
									string    prmSaltValue,
									string    prmHashAlgorithm,
									int       prmPasswordIterations,
									string    prmInitVector,
									int       prmKeySize)
		{
			// Convert strings defining encryption key characteristics into byte
			// arrays. Let us assume that strings only contain ASCII codes.
			byte[] initVectorBytes = Encoding.ASCII.GetBytes(prmInitVector);
			// These conversions must match Encrypt byte for byte, so both sides must stay on
			// ASCII.
			byte[] saltValueBytes  = Encoding.ASCII.GetBytes(prmSaltValue);	

			// Convert our ciphertext into a byte array.
			byte[] cipherTextBytes = Convert.FromBase64String(prmCipherText);

			// PasswordDeriveBytes gives the same bytes for the same inputs, which is what lets
			// Decrypt rebuild the key; each call here uses a fresh instance, so GetBytes starts
			// from the beginning.
			PasswordDeriveBytes password = new PasswordDeriveBytes(prmPassPhrase,
                                                                   saltValueBytes,
                                                                   prmHashAlgorithm,
                                                                   prmPasswordIterations);

            // Use the password to generate pseudo-random bytes for the encryption
            // key. Specify the size of the key in bytes (instead of bits).
			byte[] keyBytes = password.GetBytes(prmKeySize / 8);

			// CBC is set to match Encrypt; padding stays at the default on both sides, so it must
			// not change on one side only.
			RijndaelManaged symmetricKey = new RijndaelManaged();
			
			// It is reasonable to set decryption mode to Cipher Block Chaining
			// (CBC). Use default options for other symmetric key parameters.
			symmetricKey.Mode = CipherMode.CBC;
				
			// RijndaelManaged needs an IV of one block, 16 bytes with the default block size, or
			// CreateDecryptor throws.
			ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes,initVectorBytes);

			MemoryStream    memoryStream    = null;
			CryptoStream    cryptoStream    = null;
                    
			// FromBase64String above throws on text that is not valid base64, before any stream is
			// made.
			memoryStream = new MemoryStream(cipherTextBytes);
			// A wrong key or damaged data usually shows up as a padding exception during Read,
			// which this method does not catch.
			cryptoStream = new CryptoStream(memoryStream,decryptor,CryptoStreamMode.Read);

			// Since at this point we don't know what the size of decrypted data
			// will be, allocate the buffer long enough to hold ciphertext;
			// plaintext is never longer than ciphertext.
			byte[] plainTextBytes = new byte[cipherTextBytes.Length];
                    
			// Start decrypting.
			int decryptedByteCount = cryptoStream.Read(plainTextBytes,
														0,
														plainTextBytes.Length);


				
			// Convert decrypted data into a string. 
			// Let us assume that the original plaintext string was UTF8-encoded.
			string plainText = Encoding.UTF8.GetString(plainTextBytes, 
														0, 
														decryptedByteCount);

			// Close both streams.
			memoryStream.Close();
			// Closing the memory stream first is harmless here because all reading is done.
			cryptoStream.Close();

			// Return decrypted string.   
			return plainText;
		}
		#endregion
        
    }
}
