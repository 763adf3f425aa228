/*
 * Signs identifying values with a private key held in a static field that the constructor fills by
 * decoding a Base64 constant as UTF-8 text. Each GetSignature overload joins its inputs into one
 * string and signs it with the signer that ASymEncryptorFactory creates for the default algorithm
 * value, so at least one instance must be constructed before signing.
 */
using System;
using System.Text;
using Nortenix.Encryption;
using FentaVo.eHealthBox.FentaVo.Enums;

namespace FentaVo.eHealthBox.FentaVo.Services.Helpers
{
    public class FentaVoSigning
    {
        /// <summary>
        /// Static, so every instance shares it and each constructor call reassigns it.
        /// </summary>
        private static string _fentaVoPrivateKey;

        public FentaVoSigning()
        {
            const string keyBase64 = @"#--FentaVoPrivateKeyBase64--#";
            _fentaVoPrivateKey = Encoding.UTF8.GetString(Convert.FromBase64String(keyBase64));
        }

        public string GetSignature(string aApplicationNumber, string aLicNumber, string aNonce)
        {
            return ASymEncryptorFactory.Create(default(EASymEncryptionAlgorithm)).Sign(aApplicationNumber + aLicNumber + aNonce, _fentaVoPrivateKey);
        }

        /// <summary>
        /// The licence type enters as its integer value, e.g. application "A", type value 2,
        /// licence "L" and nonce "N" sign the string "A2LN".
        /// </summary>
        public string GetSignature(string aApplicationNumber, FentaVoLicenseType aLicType, string aLicNumber,
            string aNonce)
        {
            return ASymEncryptorFactory.Create(default(EASymEncryptionAlgorithm)).Sign(
                aApplicationNumber + (int) aLicType + aLicNumber + aNonce, _fentaVoPrivateKey);
        }
    }
}
