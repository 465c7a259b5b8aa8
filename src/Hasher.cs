using System.Security.Cryptography;
using System.Text;


namespace Query
{
    /// <summary>
    /// Shared helpers that turn text into SHA-256 digests written as uppercase hex, two characters
    /// per byte.
    /// </summary>
    static class Hasher
    {
        /// <summary>
        /// Generates hash for string
        /// </summary>
        /// <param name="inputString">String text</param>
        /// <returns>Hashed text</returns>
        internal static string GetHash(string inputString)
        {
            StringBuilder sb = new StringBuilder();
            // The digest is SHA-256 of the UTF-8 bytes, so the result is always 64 characters; an
            // empty string still gives a full 64-character digest.
            foreach (byte b in GetHashBytes(inputString))
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Converts array of bytes to hex string
        /// </summary>
        /// <param name="bytes">Bytes</param>
        /// <returns>Hex text</returns>
        internal static string GetHash(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in bytes)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        private static byte[] GetHashBytes(string inputString)
        {

            using (HashAlgorithm algorithm = SHA256.Create())
                return algorithm.ComputeHash(Encoding.UTF8.GetBytes(inputString));
        }
    }
}
