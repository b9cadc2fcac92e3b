/*
 * A static wrapper that forwards three hardware and system key queries to one shared KeyGeneration
 * instance and exposes a static EncryptionPassword string.
 */
using KeyGenerator;

namespace BriviLio.Key
{
    static class License
    {
       static KeyGeneration key = new KeyGeneration();

       public static string EncryptionPassword = "<ENCRYPTION_PASSWORD>";
       internal static string GetSystemHardward1()
       {
           return key.GetSystemHardward1();
       }
       internal static string GetSystemHardward2()
       {
           return key.GetSystemHardward2();
       }
       internal static string GetSystemKey()
       {
           return key.GetSystemKey();
       }
    }
}
