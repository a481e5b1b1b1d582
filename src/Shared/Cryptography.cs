using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Shared
{
    /// <summary>
    /// Encrypts and decrypts strings and files with the Wrench key. Deterministic: the same text
    /// always gives the same base64 cipher text, so stored passwords and tokens can be compared.
    /// </summary>
    public static class Cryptography
    {
        private const string msKeyPhrase = "Wrench.Shared.Cryptography";

        /// <summary>
        /// Every call builds the same key and IV. That is why Decrypt_String can read any earlier
        /// Encrypt_String output and why cipher text repeats for the same input.
        /// </summary>
        private static Aes CreateAlgorithm()
        {
            Aes oAes = Aes.Create();
            using (SHA256 oSha = SHA256.Create())
            {
                // SHA-256 gives 32 bytes, so the key is AES-256.
                byte[] bHash = oSha.ComputeHash(Encoding.UTF8.GetBytes(msKeyPhrase));
                byte[] bIV = new byte[16];
                // The IV is the first 16 bytes of the hash of the key, which is one AES block.
                Array.Copy(oSha.ComputeHash(bHash), bIV, 16);
                oAes.Key = bHash;
                oAes.IV = bIV;
            }
            oAes.Mode = CipherMode.CBC;
            // PKCS7 pads to whole 16-byte blocks, so an empty string still encrypts to one block,
            // 24 base64 characters.
            oAes.Padding = PaddingMode.PKCS7;
            return oAes;
        }

        /// <summary>Encrypts the text into base64. 1 = ok, -1 = error (text in rsErr).</summary>
        public static int Encrypt_String(string vsPlain, ref string rsCipher, ref string rsErr)
        {
            try
            {
                using (Aes oAes = CreateAlgorithm())
                using (ICryptoTransform oEncryptor = oAes.CreateEncryptor())
                {
                    // Null is encrypted as an empty string, so null and "" give the same cipher
                    // text.
                    byte[] bPlain = Encoding.UTF8.GetBytes(vsPlain ?? string.Empty);
                    rsCipher = Convert.ToBase64String(oEncryptor.TransformFinalBlock(bPlain, 0, bPlain.Length));
                }
                return 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return -1;
            }
        }

        /// <summary>Decrypts base64 cipher text made by Encrypt_String. 1 = ok, -1 = error (text in rsErr).</summary>
        public static int Decrypt_String(string vsCipher, ref string rsPlain, ref string rsErr)
        {
            try
            {
                using (Aes oAes = CreateAlgorithm())
                using (ICryptoTransform oDecryptor = oAes.CreateDecryptor())
                {
                    byte[] bCipher = Convert.FromBase64String(vsCipher ?? string.Empty);
                    rsPlain = Encoding.UTF8.GetString(oDecryptor.TransformFinalBlock(bCipher, 0, bCipher.Length));
                }
                return 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return -1;
            }
        }

        /// <summary>Writes the encrypted copy of vsSource to vsTarget. 1 = ok, -1 = error.</summary>
        public static int Encrypt_File(string vsSource, string vsTarget, ref string rsErr)
        {
            return TransformFile(vsSource, vsTarget, true, ref rsErr);
        }

        /// <summary>Writes the decrypted copy of vsSource to vsTarget. 1 = ok, -1 = error.</summary>
        public static int Decrypt_File(string vsSource, string vsTarget, ref string rsErr)
        {
            return TransformFile(vsSource, vsTarget, false, ref rsErr);
        }

        /// <summary>
        /// The source is opened before the target, so a missing source throws before vsTarget is
        /// created. An existing vsTarget is overwritten.
        /// </summary>
        private static int TransformFile(string vsSource, string vsTarget, bool bEncrypt, ref string rsErr)
        {
            try
            {
                using (Aes oAes = CreateAlgorithm())
                using (ICryptoTransform oTransform = bEncrypt ? oAes.CreateEncryptor() : oAes.CreateDecryptor())
                using (FileStream oIn = File.OpenRead(vsSource))
                using (FileStream oOut = File.Create(vsTarget))
                using (CryptoStream oCrypto = new CryptoStream(oOut, oTransform, CryptoStreamMode.Write))
                {
                    // Disposing the CryptoStream at the end of the block writes the final padded
                    // block; the target is incomplete until then.
                    oIn.CopyTo(oCrypto);
                }
                return 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return -1;
            }
        }
    }
}
