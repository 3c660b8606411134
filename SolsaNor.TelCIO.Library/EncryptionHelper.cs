/*
 * Encrypts and decrypts strings with Windows DPAPI at machine scope and carries the ciphertext as
 * Base64 text, so any account on the same machine can decrypt it and other machines cannot.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace SolsaNor.TelCIO.Library
{
    public class EncryptionHelper
    {
        /// <summary>
        /// The same entropy bytes are passed to Protect and Unprotect; data protected with
        /// different entropy will not decrypt.
        /// </summary>
        private static byte[] entropy = Encoding.Unicode.GetBytes("Salt Is Not A Password");
        public static string EncryptString(string input)
        {
            string encryptedData = string.Empty ;
            if (!string.IsNullOrEmpty(input))
            {
                encryptedData = Convert.ToBase64String(
                                ProtectedData.Protect(
                                Encoding.Unicode.GetBytes(input),
                                entropy,
                                DataProtectionScope.LocalMachine));
                return encryptedData;
            }
            else
                return encryptedData;
        }

        /// <summary>
        /// Any failure, such as bad Base64, null input or data protected on another machine,
        /// returns an empty string, the same result EncryptString gives for empty input.
        /// </summary>
        public static string DecryptString(string encryptedData)
        {
            try
            {
                byte[] decryptedData = ProtectedData.Unprotect(
                    Convert.FromBase64String(encryptedData),
                    entropy,
                    DataProtectionScope.LocalMachine);

                return Encoding.Unicode.GetString(decryptedData);
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
