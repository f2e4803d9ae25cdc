/*
 * Derives a six-character uppercase hex code by joining program name, name and email, hashing them
 * with MD5 and keeping the first three hash bytes.
 */
using System.Security.Cryptography;
using System.Text;

namespace Simplex
{
    public static class CodeGenerator
    {
        public static string Generate(string _programName, string _name, string _email)
        {
            // Parts are joined without a separator, so "ab"+"c" and "a"+"bc" yield the same code.
            var x = _programName + _name + _email;

            var bytes = Encoding.Default.GetBytes(x);
            byte[] hash = null;
            HashAlgorithm provider = MD5.Create();
            hash = provider.ComputeHash(bytes);

            var rr = new StringBuilder();
            if (hash != null)
            {
                foreach (var b in hash)
                {
                    rr.Append(b.ToString("X2"));
                }
            }

            return rr.ToString().Substring(0, 6);
        }
    }
}
