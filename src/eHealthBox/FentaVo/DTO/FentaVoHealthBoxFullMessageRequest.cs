namespace FentaVo.eHealthBox.FentaVo.DTO;

/// <summary>
/// Query of one full message; sent as query string.
/// </summary>
public class FentaVoHealthBoxFullMessageRequest
{
    public FentaVoHealthBoxFullMessageRequest(string aObToken, string aFolder, string aInternalId, string aAssertionId)
    {
        ObToken = aObToken;
        Folder = aFolder;
        InternalId = aInternalId;
        AssertionId = aAssertionId;
    }

    public string ObToken { get; }
    public string Folder { get; }
    public string InternalId { get; }
    public string AssertionId { get; }
}
