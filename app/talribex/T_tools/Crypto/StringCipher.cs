using System;
using System.IO;
using System.Linq;
using System.Security;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Diagnostics;

namespace talribex.T_tools.Crypto
{
    /// <summary>
    /// This class is used to crypt and decrypt strings, starting from
    /// https://stackoverflow.com/questions/10168240/encrypting-decrypting-a-string-in-c-sharp#answer-12156274
    /// </summary>
    public static class StringCipher
    {
        private const int DerivationIterations = 1000;
        /// <summary>
        /// Set once per process by SetKey. The stored-key Encrypt and Decrypt overloads throw until
        /// it is set.
        /// </summary>
        private static SecureString StoredKey;

        #region private

        /// <summary>
        /// The core function for decrypt
        /// </summary>
        /// <param name="cipherText">the scipher text</param>
        /// <param name="passPhrase">the password</param>
        /// <param name="keySize"></param>
        /// <returns></returns>
        private static string Decrypt(string cipherText, string passPhrase, int keySize = 256)
        {
            // A null or empty input gives null, to mirror Encrypt, which never produces an empty
            // cipher text.
            if (string.IsNullOrEmpty(cipherText))
            {
                return null;
            }
            try
            {
                // The layout is salt, then IV, each keySize/8 bytes, then the cipher bytes. With
                // 256 that is 32 + 32 bytes, followed by the data. It must match the order used in
                // Encrypt.
                byte[] cipherTextBytesWithSaltAndIv = Convert.FromBase64String(cipherText);
                byte[] saltStringBytes = cipherTextBytesWithSaltAndIv.Take(keySize / 8).ToArray();
                byte[] ivStringBytes = cipherTextBytesWithSaltAndIv.Skip(keySize / 8).Take(keySize / 8).ToArray();
                byte[] cipherTextBytes = cipherTextBytesWithSaltAndIv.Skip(keySize / 8 * 2).Take(cipherTextBytesWithSaltAndIv.Length - (keySize / 8 * 2)).ToArray();
                // The key is derived again from the stored salt with the same iteration count.
                // Changing DerivationIterations makes older cipher texts undecryptable.
                using (Rfc2898DeriveBytes password = new Rfc2898DeriveBytes(passPhrase, saltStringBytes, DerivationIterations))
                {
                    byte[] keyBytes = password.GetBytes(keySize / 8);
                    using (RijndaelManaged symmetricKey = new RijndaelManaged())
                    {
                        // The block size follows keySize, so the 256 variant uses a 256-bit
                        // Rijndael block rather than AES's fixed 128-bit block. The 128 and 256
                        // outputs cannot be read by each other's methods.
                        symmetricKey.BlockSize = keySize;
                        symmetricKey.Mode = CipherMode.CBC;
                        symmetricKey.Padding = PaddingMode.PKCS7;
                        using (ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, ivStringBytes))
                        {
                            using (MemoryStream memoryStream = new MemoryStream(cipherTextBytes))
                            {
                                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                                {
                                    // The plain text is never longer than the cipher text, so this
                                    // buffer is large enough. Only decryptedByteCount of it is
                                    // decoded.
                                    byte[] plainTextBytes = new byte[cipherTextBytes.Length];
                                    int decryptedByteCount = 0;
                                    while (decryptedByteCount < plainTextBytes.Length)
                                    {
                                        // Read may return fewer bytes than asked, so it loops
                                        // until the stream reports 0.
                                        int decryptedByteCountInner = cryptoStream.Read(plainTextBytes, decryptedByteCount, plainTextBytes.Length - decryptedByteCount);
                                        if (decryptedByteCountInner == 0)
                                        {
                                            break;
                                        }
                                        decryptedByteCount += decryptedByteCountInner;
                                    }
                                    memoryStream.Close();
                                    cryptoStream.Close();
                                    return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A wrong password, bad Base64 or a bad padding all end here and give null, the
                // same value as empty input.
                Trace.WriteLine(e.Message);
                return null;

            }
        }

        /// <summary>
        /// the core ecrypt function
        /// </summary>
        /// <param name="plainText">the text to crypt</param>
        /// <param name="passPhrase">the encrpt password</param>
        /// <param name="keySize"></param>
        /// <returns></returns>
        private static string Encrypt(string plainText, string passPhrase, int keySize = 256)
        {
            if (string.IsNullOrEmpty(plainText))
            {
                return null;
            }
            // A new random salt and IV on each call make the same text and password encrypt to
            // different outputs.
            byte[] saltStringBytes = GenerateBitsOfRandomEntropy(keySize);
            byte[] ivStringBytes = GenerateBitsOfRandomEntropy(keySize);
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            using (Rfc2898DeriveBytes password = new Rfc2898DeriveBytes(passPhrase, saltStringBytes, DerivationIterations))
            {
                byte[] keyBytes = password.GetBytes(keySize / 8);
                using (RijndaelManaged symmetricKey = new RijndaelManaged())
                {
                    symmetricKey.BlockSize = keySize;
                    symmetricKey.Mode = CipherMode.CBC;
                    symmetricKey.Padding = PaddingMode.PKCS7;
                    using (ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes, ivStringBytes))
                    {
                        using (MemoryStream memoryStream = new MemoryStream())
                        {
                            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                            {
                                cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                                cryptoStream.FlushFinalBlock();
                                // The salt and IV go before the cipher bytes so Decrypt can read
                                // them back. FlushFinalBlock must run before ToArray, or the last
                                // padded block would be missing.
                                byte[] cipherTextBytes = saltStringBytes.Concat(ivStringBytes).ToArray().Concat(memoryStream.ToArray()).ToArray();
                                memoryStream.Close();
                                cryptoStream.Close();
                                return Convert.ToBase64String(cipherTextBytes);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// explained here http://blog.opennetcf.com/articles/intro-to-cryptography-csharp/ 
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        private static byte[] GenerateBitsOfRandomEntropy(int size)
        {
            // size is in bits. Example: 256 gives 32 bytes.
            byte[] randomBytes = new byte[size / 8]; // Allocate array to hold random bytes
            using (RNGCryptoServiceProvider rngCsp = new RNGCryptoServiceProvider())
            {
                // Generate a cryptographcially random string
                rngCsp.GetBytes(randomBytes);
            }
            return randomBytes;
        }
        #endregion

        /// <summary>
        /// Convert a string into a SecureString
        /// </summary>
        /// <param name="strPassword">the string to convert</param>
        /// <returns>a securestring</returns>
        public static SecureString ConvertToSecureString(this string strPassword)
        {
            SecureString secureString = new SecureString();
            // Throws on null when it reads Length. An empty string gives an empty SecureString.
            if (strPassword.Length <= 0)
            {
                return secureString;
            }

            foreach (char c in strPassword)
            {
                secureString.AppendChar(c);
            }

            return secureString;
        }

        /// <summary>
        /// Convert a secure string into a normal plain text string
        /// </summary>
        /// <param name="secstrPassword">a secure string</param>
        /// <returns>the plaint(not secured) string</returns>
        public static string ConvertToString(this SecureString secstrPassword)
        {
            // NetworkCredential is used only to turn the SecureString back into a managed string.
            NetworkCredential networkCredential = new NetworkCredential(string.Empty, secstrPassword);
            string strPassword = networkCredential.Password;
            return strPassword;

        }

        /// <summary>
        /// Decryption when strings are used
        /// </summary>
        /// <param name="cipherText">text to be decrypted</param>
        /// <param name="passPhrase">password here</param>
        public static string Decrypt(this string cipherText, string passPhrase)
        {
            return StringCipher.Decrypt(cipherText, passPhrase, 256);
        }

        /// <summary>
        /// Decryption when secure strings are used
        /// </summary>
        /// <param name="cipherText">text to be decrypted</param>
        /// <param name="passPhrase">password here. this version uses a SecureString because the original recommends</param>
        public static string Decrypt(this string cipherText, SecureString passPhrase)
        {
            // Uses the 256-bit default.
            return StringCipher.Decrypt(cipherText, passPhrase.ConvertToString());
        }

        /// <summary>
        /// Decryption with the key stored by SetKey()
        /// </summary>
        /// <param name="cipherText">text to be decrypted</param>
        public static string Decrypt(this string cipherText)
        {
            if (StoredKey == null)
            {
                // SetKey must be called before this overload is used.
                throw new Exception("Set a key first! Look into SetKey()");
            }
            return cipherText.Decrypt(StoredKey.ConvertToString());
        }

        /// <summary>
        /// Decryption when strings are used. this version uses 128bit encryption (different from normal)
        /// </summary>
        /// <param name="cipherText">text to be decrypted</param>
        /// <param name="passPhrase">password here</param>
        public static string Decrypt128(this string cipherText, string passPhrase)
        {
            return StringCipher.Decrypt(cipherText, passPhrase, 128);
        }

        /// <summary>
        /// Encryption when strings are used
        /// </summary>
        /// <param name="plainText">text to be encrypted</param>
        /// <param name="passPhrase">password here</param>
        public static string Encrypt(this string plainText, string passPhrase)
        {
            return StringCipher.Encrypt(plainText, passPhrase, 256);
        }

        /// <summary>
        /// Encryption when secure strings are used
        /// </summary>
        /// <param name="plainText">text to be encrypted</param>
        /// <param name="passPhrase">password here. this version uses a SecureString because the original recommends</param>
        public static string Encrypt(this string plainText, SecureString passPhrase)
        {
            // Uses the 256-bit default.
            return StringCipher.Encrypt(plainText, passPhrase.ConvertToString());
        }

        /// <summary>
        /// Encryption with the key stored by SetKey()
        /// </summary>
        /// <param name="plainText">text to be encrypted</param>
        public static string Encrypt(this string plainText)
        {
            if (StoredKey == null)
            {
                throw new Exception("Set a key first! Look into SetKey()");
            }
            return plainText.Encrypt(StoredKey.ConvertToString());
        }

        /// <summary>
        /// Encryption when strings are used. this version uses 128bit encryption (different from normal)
        /// </summary>
        /// <param name="plainText">text to be encrypted</param>
        /// <param name="passPhrase">password here</param>
        public static string Encrypt128(this string plainText, string passPhrase)
        {
            return Encrypt(plainText, passPhrase, 128);
        }

        /// <summary>
        /// set the key that are use by default (this key is stored in a secure string)
        /// </summary>
        /// <param name="key">the encrypt/decrypt key as string</param>
        public static void SetKey(string key)
        {
            // The key can be set only once per process. A second call throws even if the key is
            // the same.
            if (StoredKey != null)
            {
                throw new Exception("Key is alwasy set, reset your software");
            }
            else
            {
                StoredKey = key.ConvertToSecureString();
            }
        }

        /// <summary>
        /// set the key that are use by default (this key is stored in a secure string)
        /// </summary>
        /// <param name="securekey">the encrypt/decrypt key as secure string (prefer to the plainstring)</param>
        public static void SetKey(SecureString securekey)
        {
            if (StoredKey != null)
            {
                throw new Exception("Key is alwasy set, reset your software");
            }
            else
            {
                // Keeps the caller's instance by reference, so disposing it elsewhere affects
                // later calls.
                StoredKey = securekey;
            }
        }

    }
}
