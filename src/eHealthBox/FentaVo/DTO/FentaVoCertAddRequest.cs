namespace FentaVo.eHealthBox.FentaVo.DTO;

/// <summary>
/// Body of the certificate upload: a base64 PKCS#12 and its password.
/// </summary>
public class FentaVoCertAddRequest
{
    public FentaVoCertAddRequest(string aBase64String, string aObToken, string aPassword)
    {
        Base64String = aBase64String;
        ObToken = aObToken;
        Password = aPassword;
    }

    public string Base64String { get; }
    public string ObToken { get; }
    public string Password { get; }
}
