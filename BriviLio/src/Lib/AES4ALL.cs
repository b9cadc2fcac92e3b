using System.IO;
using System.Security.Cryptography;
using BriviLio.Key;

namespace BriviLio.Lib
{
    /// <summary>
    /// Decrypts downloaded media. A file is a 16-byte salt, then AES-256-CBC with PKCS7 padding;
    /// key and IV come from Rfc2898DeriveBytes(License.EncryptionPassword, salt, 1000).
    /// </summary>
    class AES4ALL
    {
        /// <summary>Decrypts each source file into the target at the same index.</summary>
        public void DecryptFile(string[] sources, string[] targets)
        {
            for (int i = 0; i < sources.Length; i++)
            {
                using (FileStream input = File.OpenRead(sources[i]))
                {
                    byte[] salt = new byte[16];
                    input.Read(salt, 0, salt.Length);
                    using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(License.EncryptionPassword, salt, 1000))
                    using (Aes aes = Aes.Create())
                    {
                        aes.Key = derive.GetBytes(32);
                        aes.IV = derive.GetBytes(16);
                        using (CryptoStream decrypted = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read))
                        using (FileStream output = File.Create(targets[i]))
                        {
                            decrypted.CopyTo(output);
                        }
                    }
                }
            }
        }
    }
}
