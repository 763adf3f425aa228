namespace FentaVo.eHealthBox.FentaVo.DTO;

/// <summary>
/// Body of the token login; the signature covers application number, user licence number and nonce.
/// </summary>
public class FentaVoLoginInfoRequest
{
    public FentaVoLoginInfoRequest(string aApplicationNumber, string aPracticeLicenseNumber, string aUserLicenseNumber, string aNonce, string aSignature)
    {
        ApplicationNumber = aApplicationNumber;
        PracticeLicenseNumber = aPracticeLicenseNumber;
        UserLicenseNumber = aUserLicenseNumber;
        Nonce = aNonce;
        Signature = aSignature;
    }

    public string ApplicationNumber { get; }
    public string PracticeLicenseNumber { get; }
    public string UserLicenseNumber { get; }
    public string Nonce { get; }
    public string Signature { get; }
}
