// Stand-in for the maker's signing library (Nortenix.Encryption): only what FentaVoSigning uses.
namespace Nortenix.Encryption
{
    public enum EASymEncryptionAlgorithm
    {
        RSA
    }
}
