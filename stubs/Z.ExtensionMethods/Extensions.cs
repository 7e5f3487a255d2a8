// Stand-in for Z.ExtensionMethods, which NuGet does not serve here: only the string extensions this
// project calls.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Z.ExtensionMethods
{
    public static class Extensions
    {
        /// <summary>
        /// Encrypts with the RSA key kept in the key container named from key, so that the text can
        /// be decrypted again, also by a later run.
        /// </summary>
        public static string EncryptRSA(this string @this, string key)
        {
            using (var rsa = Rsa(key))
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(@this), true));
        }

        public static string DecryptRSA(this string @this, string key)
        {
            using (var rsa = Rsa(key))
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(@this), true));
        }

        // An empty container name gets a fresh key each time, so "" is given a name of its own.
        private static RSACryptoServiceProvider Rsa(string key) =>
            new RSACryptoServiceProvider(new CspParameters { KeyContainerName = "Z.ExtensionMethods.RSA." + key }) { PersistKeyInCsp = true };

        public static bool IsNullOrEmpty(this string @this) => string.IsNullOrEmpty(@this);

        public static string Left(this string @this, int length) => @this.Substring(0, length);

        public static string Right(this string @this, int length) => @this.Substring(Math.Max(0, @this.Length - length));

        public static string[] Split(this string @this, string separator, StringSplitOptions options = StringSplitOptions.None) =>
            @this.Split(new[] { separator }, options);
    }
}
