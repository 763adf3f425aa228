// Stand-in for the maker's signing library (Nortenix.Encryption): only what FentaVoSigning uses.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Nortenix.Encryption
{
    public class RsaEncryptor
    {
        /// <summary>
        /// Signs the UTF-8 bytes of aData with RSA/SHA-256 (PKCS#1 v1.5) and returns the base64 of
        /// the signature; aPrivateKeyXml is an RSA private key in .NET XML form.
        /// </summary>
        public string Sign(string aData, string aPrivateKeyXml)
        {
            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(aPrivateKeyXml);
                return Convert.ToBase64String(rsa.SignData(Encoding.UTF8.GetBytes(aData), CryptoConfig.MapNameToOID("SHA256")));
            }
        }
    }
}
