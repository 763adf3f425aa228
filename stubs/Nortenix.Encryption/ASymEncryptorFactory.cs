// Stand-in for the maker's signing library (Nortenix.Encryption): only what FentaVoSigning uses.
namespace Nortenix.Encryption
{
    public static class ASymEncryptorFactory
    {
        public static RsaEncryptor Create(EASymEncryptionAlgorithm aAlgorithm)
        {
            return new RsaEncryptor();
        }
    }
}
