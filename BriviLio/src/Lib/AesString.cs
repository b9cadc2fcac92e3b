using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace BriviLio.Lib
{
    static class AesString
    {
        static void EncryptAesManaged(string raw)
        {
            try
            {
                // Create Aes that generates a new key and initialization vector (IV).    
                // Same key must be used in encryption and decryption    
                using (AesManaged aes = new AesManaged())
                {
                    // Encrypt string    
                    string encrypted = Encrypt(raw, aes.Key, aes.IV);
                    // Print encrypted string to console    
                    Console.WriteLine("Encrypted data: " + encrypted);

                    // Decrypt the bytes to a string.    
                    string decrypted = Decrypt(Convert.FromBase64String(encrypted), aes.Key, aes.IV);

                    //Print decrypted string.    
                    Console.WriteLine("Decrypted data: " + decrypted);
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
            }

            Console.ReadKey();
        }

        public static string Encrypt(string plainText, byte[] Key, byte[] IV)
        {
            // Return encrypted string
            string encrypted;
            // Create AesManaged    
            using (AesManaged aes = new AesManaged())
            {
                // Create encryptor    
                ICryptoTransform encryptor = aes.CreateEncryptor(Key, IV);
                // Create MemoryStream    
                using (MemoryStream ms = new MemoryStream())
                {
                    // Create crypto stream using the CryptoStream class. This class is the key to encryption    
                    // and encrypts and decrypts data from any given stream. In this case, we will pass a memory stream    
                    // to encrypt    
                    using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                    {
                        // Create StreamWriter and write data to a stream    
                        using (StreamWriter sw = new StreamWriter(cs))
                            sw.Write(plainText);
                        encrypted = Convert.ToBase64String(ms.ToArray());
                    }
                }
            }
            // Return encrypted string    
            return encrypted;
        }

        public static string Decrypt(byte[] cipherText, byte[] Key, byte[] IV)
        {
            // Declare the string used to hold    
            // the decrypted text.    
            string plaintext = null;

            // Create an AesManaged object    
            // with the specified key and IV.    
            using (AesManaged aesAlg = new AesManaged())
            {
                // Create a decrytor to perform the stream transform.    
                ICryptoTransform decryptor = aesAlg.CreateDecryptor(Key, IV);


                // Create the streams used for decryption.    
                using (MemoryStream msDecrypt = new MemoryStream(cipherText))
                {
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {
                        using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                        {
                            plaintext = srDecrypt.ReadToEnd();
                        }
                    }
                }
            }

            return plaintext;
        }
    }
}
