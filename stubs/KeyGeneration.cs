// Stand-in for the maker's key library (KeyGenerator). It reads two identifiers of this machine and
// derives a stable machine key from them; it makes no licence key.
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace KeyGenerator
{
    public class KeyGeneration
    {
        /// <summary>The physical address of the first up, non-loopback network interface.</summary>
        public string GetSystemHardward1()
        {
            NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n =>
                n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
            return nic == null ? string.Empty : nic.GetPhysicalAddress().ToString();
        }

        /// <summary>The machine name.</summary>
        public string GetSystemHardward2()
        {
            return Environment.MachineName;
        }

        /// <summary>A hash of both identifiers, the same on every call on one machine.</summary>
        public string GetSystemKey()
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(GetSystemHardward1() + "|" + GetSystemHardward2()));
                return BitConverter.ToString(hash, 0, 10).Replace("-", "");
            }
        }
    }

    public class SystemVarible
    {
    }
}
