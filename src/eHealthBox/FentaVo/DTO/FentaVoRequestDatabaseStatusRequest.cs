namespace FentaVo.eHealthBox.FentaVo.DTO;

/// <summary>
/// Body of the licence status check; the signature covers application number, licence type, licence number and nonce.
/// </summary>
public class FentaVoRequestDatabaseStatusRequest
{
    public FentaVoRequestDatabaseStatusRequest(string aApplicationNumber, int aLicenseType, string aLicenseNumber, string aNonce, string aSignature)
    {
        ApplicationNumber = aApplicationNumber;
        LicenseType = aLicenseType;
        LicenseNumber = aLicenseNumber;
        Nonce = aNonce;
        Signature = aSignature;
    }

    public string ApplicationNumber { get; }
    public int LicenseType { get; }
    public string LicenseNumber { get; }
    public string Nonce { get; }
    public string Signature { get; }
}
