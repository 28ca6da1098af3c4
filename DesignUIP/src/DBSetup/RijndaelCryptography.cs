using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DesignUIP.DBSetup
{
    /// <summary>
    /// Rijndael encryption of a string with a generated key and IV, used to keep the SA
    /// connection string in the installer state
    /// </summary>
    public class RijndaelCryptography
    {
        private byte[] key;
        private byte[] iv;
        private byte[] encrypted;

        /// <summary>
        /// Encryption key
        /// </summary>
        public byte[] Key
        {
            get { return key; }
            set { key = value; }
        }

        /// <summary>
        /// Initialization vector
        /// </summary>
        public byte[] IV
        {
            get { return iv; }
            set { iv = value; }
        }

        /// <summary>
        /// Result of the last Encrypt
        /// </summary>
        public byte[] Encrypted
        {
            get { return encrypted; }
        }

        /// <summary>
        /// Generates a new key and IV
        /// </summary>
        public void GenKey()
        {
            using (Rijndael rijndael = Rijndael.Create())
            {
                rijndael.GenerateKey();
                rijndael.GenerateIV();
                key = rijndael.Key;
                iv = rijndael.IV;
            }
        }

        /// <summary>
        /// Encrypts the text with the key and IV
        /// </summary>
        /// <param name="text">Text to encrypt</param>
        /// <returns>Encrypted bytes</returns>
        public byte[] Encrypt(string text)
        {
            using (Rijndael rijndael = Rijndael.Create())
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                encrypted = rijndael.CreateEncryptor(key, iv).TransformFinalBlock(data, 0, data.Length);
            }
            return encrypted;
        }

        /// <summary>
        /// Decrypts bytes made by Encrypt with the same key and IV
        /// </summary>
        /// <param name="data">Encrypted bytes</param>
        /// <returns>Decrypted text</returns>
        public string Decrypt(byte[] data)
        {
            using (Rijndael rijndael = Rijndael.Create())
            {
                return Encoding.UTF8.GetString(rijndael.CreateDecryptor(key, iv).TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
