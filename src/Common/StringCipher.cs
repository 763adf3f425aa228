using System.Security.Cryptography;
using System.Text;

namespace FentaVo.Common;

/// <summary>
/// Output layout is base64 of [32-byte salt][32-byte IV][ciphertext]; Decrypt depends on exactly
/// this layout.
/// </summary>
public static class StringCipher
{
    // This constant is used to determine the keysize of the encryption algorithm in bits.
    // We divide this by 8 within the code below to get the equivalent number of bytes.
    private const int Keysize = 256;

    // This constant determines the number of iterations for the password bytes generation function.
    private const int DerivationIterations = 1000;

    public static string Encrypt(string aPlainText,
        string aPassPhrase)
    {
        // Salt and IV is randomly generated each time, but is preprended to encrypted cipher text
        // so that the same Salt and IV values can be used when decrypting.  
        var saltStringBytes = Generate256BitsOfRandomEntropy();
        // A fresh salt and IV for each call means the same text encrypts differently every time.
        var ivStringBytes = Generate256BitsOfRandomEntropy();
        var plainTextBytes = Encoding.UTF8.GetBytes(aPlainText);
        using (var password = new Rfc2898DeriveBytes(aPassPhrase, saltStringBytes, DerivationIterations))
        {
            // 256 / 8 = 32 bytes, so a 256-bit key is derived from the pass phrase and salt.
            var keyBytes = password.GetBytes(Keysize / 8);
            using (var symmetricKey = new RijndaelManaged())
            {
                // Block size is 256 bits, not 128, so this is Rijndael but not AES, and the IV
                // must be 32 bytes; other AES implementations cannot read the output.
                symmetricKey.BlockSize = Keysize;
                symmetricKey.Mode = CipherMode.CBC;
                symmetricKey.Padding = PaddingMode.PKCS7;
                using (var encryptor = symmetricKey.CreateEncryptor(keyBytes, ivStringBytes))
                {
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                        {
                            cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                            // Padding is only written on FlushFinalBlock, so the stream must be
                            // read after it or the last block is lost.
                            cryptoStream.FlushFinalBlock();
                            // Create the final bytes as a concatenation of the random saltStringBytes, the random ivStringBytes and the cipherTextBytes.
                            var cipherTextBytes = saltStringBytes;
                            cipherTextBytes = cipherTextBytes.Concat(ivStringBytes).ToArray();
                            cipherTextBytes = cipherTextBytes.Concat(memoryStream.ToArray()).ToArray();
                            memoryStream.Close();
                            cryptoStream.Close();
                            // For example, 10 bytes of text pad to one 32-byte block, giving 32 +
                            // 32 + 32 = 96 bytes, or 128 base64 characters.
                            return Convert.ToBase64String(cipherTextBytes);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Input shorter than 64 bytes or built with another pass phrase fails with a
    /// CryptographicException; invalid base64 throws FormatException.
    /// </summary>
    public static string Decrypt(string aCipherText,
        string aPassPhrase)
    {
        // Get the complete stream of bytes that represent:
        // [32 bytes of Salt] + [32 bytes of IV] + [n bytes of CipherText]
        var cipherTextBytesWithSaltAndIv = Convert.FromBase64String(aCipherText);
        // Get the saltbytes by extracting the first 32 bytes from the supplied cipherText bytes.
        var saltStringBytes = cipherTextBytesWithSaltAndIv.Take(Keysize / 8).ToArray();
        // Get the IV bytes by extracting the next 32 bytes from the supplied cipherText bytes.
        var ivStringBytes = cipherTextBytesWithSaltAndIv.Skip(Keysize / 8).Take(Keysize / 8).ToArray();
        // Get the actual cipher text bytes by removing the first 64 bytes from the cipherText string.
        var cipherTextBytes = cipherTextBytesWithSaltAndIv
            .Skip(Keysize / 8 * 2)
            .Take(cipherTextBytesWithSaltAndIv.Length - Keysize / 8 * 2).ToArray();
        using (var password = new Rfc2898DeriveBytes(aPassPhrase, saltStringBytes, DerivationIterations))
        {
            var keyBytes = password.GetBytes(Keysize / 8);
            using (var symmetricKey = new RijndaelManaged())
            {
                symmetricKey.BlockSize = Keysize;
                symmetricKey.Mode = CipherMode.CBC;
                symmetricKey.Padding = PaddingMode.PKCS7;
                using (var decryptor = symmetricKey.CreateDecryptor(keyBytes, ivStringBytes))
                {
                    using (var memoryStream = new MemoryStream(cipherTextBytes))
                    {
                        using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                        {
                            // Padded ciphertext is never shorter than the plaintext, so this
                            // buffer is big enough.
                            var plainTextBytes = new byte[cipherTextBytes.Length];
                            // Read until the stream ends, as one Read may return only part of the
                            // plaintext; the count trims off the unused padding room.
                            var decryptedByteCount = 0;
                            int readByteCount;
                            while ((readByteCount = cryptoStream.Read(plainTextBytes, decryptedByteCount, plainTextBytes.Length - decryptedByteCount)) > 0)
                            {
                                decryptedByteCount += readByteCount;
                            }
                            memoryStream.Close();
                            cryptoStream.Close();
                            return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
                        }
                    }
                }
            }
        }
    }

    private static byte[] Generate256BitsOfRandomEntropy()
    {
        var randomBytes = new byte[32]; // 32 Bytes will give us 256 bits.
        using (var rngCsp = new RNGCryptoServiceProvider())
        {
            // Fill the array with cryptographically secure random bytes.
            rngCsp.GetBytes(randomBytes);
        }

        return randomBytes;
    }
}
