namespace FentaVo.eHealthBox.FentaVo.DTO;

/// <summary>
/// Query of the message list; sent as query string, so every value must be plain text.
/// </summary>
public class FentaVoGetMessageListRequest
{
    public FentaVoGetMessageListRequest(string aObToken, string aFolder, int aLatestInternalId, int aNumberOfMessages, int aLifecycleThreshold, int aEArchiveThreshold, string aAssertionId)
    {
        ObToken = aObToken;
        Folder = aFolder;
        LatestInternalId = aLatestInternalId;
        NumberOfMessages = aNumberOfMessages;
        LifecycleThreshold = aLifecycleThreshold;
        EArchiveThreshold = aEArchiveThreshold;
        AssertionId = aAssertionId;
    }

    public string ObToken { get; }
    public string Folder { get; }
    public int LatestInternalId { get; }
    public int NumberOfMessages { get; }
    public int LifecycleThreshold { get; }
    public int EArchiveThreshold { get; }
    public string AssertionId { get; }
}
