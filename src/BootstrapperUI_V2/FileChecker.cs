/*
 * Verifies a file by hashing its contents with SHA-512 and comparing the hex digest with an
 * expected value.
 */
using Intel.DSA.CommonCore.Helpers;
using System.Security.Cryptography;
using System;
using System.IO;

namespace BootstrapperUI_V2
{
    public static class FileChecker
    {
        public static bool IsHashValid(string filePath, string expectedHash)
        {
            var calculatedHash = GetSHA512Hash(filePath);
            // Only the expected hash is uppercased here because the computed one already is, so
            // hex case never matters; a null expected hash throws.
            return string.Equals(expectedHash.ToUpperInvariant(), calculatedHash);
        }

        private static string GetSHA512Hash(string filePath)
        {
            using (var stream = File.OpenRead(filePath))
            using (var sha512 = SHA512.Create())
            {
                byte[] hashBytes = sha512.ComputeHash(stream);
                // Bytes 0xAB 0x01 become "AB-01" from BitConverter, then "AB01".
                return BitConverter.ToString(hashBytes).Replace("-", "").ToUpperInvariant();
            }
        }
    }
}
