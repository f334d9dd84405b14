// Stand-in for the product's licence authority, which is not here. IsLicenseValid always
// refuses, so no licence is ever granted; GetMD5Hash computes a real MD5 hex string.
using System.Security.Cryptography;
using System.Text;

namespace PrinoVex.Gadgets
{
    internal static class ActivateProductClass
    {
        internal static bool IsLicenseValid(string p_strProduct, string p_strEmail, string p_strKey)
        {
            return false;
        }

        internal static string GetMD5Hash(string p_strInput)
        {
            StringBuilder l_objHex = new StringBuilder();
            using (MD5 l_objMd5 = MD5.Create())
            {
                foreach (byte l_byte in l_objMd5.ComputeHash(Encoding.UTF8.GetBytes(p_strInput)))
                {
                    l_objHex.Append(l_byte.ToString("x2"));
                }
            }
            return l_objHex.ToString();
        }
    }
}
