/*
 * Derives a token string from check data. The input is trimmed and only the characters at odd
 * indexes are kept. Those are hashed with SHA-256 over their UTF-8 bytes and returned as lowercase
 * hex. Null, empty, or trimmed input of two characters or fewer gives null.
 */
using System.Security.Cryptography;
using System.Text;

// ReSharper disable once CheckNamespace

namespace FentaVo.Common;

public class FentaVoTokenGeneration
{
    public static string? GetToken(string aPCheckData)
    {
        if (string.IsNullOrEmpty(aPCheckData))
        {
            return null;
        }

        var cleanedData = aPCheckData.Trim();
        // Example: " abcde " trims to "abcde", and indexes 1 and 3 give "bd". Three characters,
        // such as "abc", give "b".
        if (cleanedData.Length <= 2)
        {
            return null;
        }

        var toTokenVal = string.Empty;
        for (var i = 0; i < cleanedData.Length; i++)
        {
            if (i % 2 == 1)
            {
                toTokenVal += cleanedData[i].ToString();
            }
        }

        return !string.IsNullOrEmpty(toTokenVal) ? CalculateSha256Hash(toTokenVal) : null;
    }

    private static string? CalculateSha256Hash(string? aPData)
    {
        if (string.IsNullOrEmpty(aPData))
        {
            return null;
        }

        byte[] textBytes;
        using (var sha = new SHA256Managed())
        {
            textBytes = sha.ComputeHash(Encoding.UTF8.GetBytes(aPData));
        }

        return ByteArrToString(textBytes);
    }

    private static string ByteArrToString(IEnumerable<byte> aPData)
    {
        var sb = new StringBuilder();
        foreach (var b in aPData)
        {
            // Each byte becomes two hex digits, so a 32-byte hash yields 64 characters.
            sb.Append(b.ToString("x2").ToLower());
        }

        return sb.ToString();
    }
}
