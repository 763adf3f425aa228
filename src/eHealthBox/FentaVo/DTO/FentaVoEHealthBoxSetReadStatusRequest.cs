/*
 * Immutable request: the internal ids, one read flag applied to all of them, and the session and
 * assertion.
 */
namespace FentaVo.eHealthBox.FentaVo.DTO;

/// <summary>
/// Body that marks the messages read or unread.
/// </summary>
public class FentaVoEHealthBoxSetReadStatusRequest
{
    public FentaVoEHealthBoxSetReadStatusRequest(int[] aInternalIds, bool aIsRead, string aObToken, string aAssertionId)
    {
        // The array is kept by reference, not copied.
        InternalIds = aInternalIds;
        IsRead = aIsRead;
        ObToken = aObToken;
        AssertionId = aAssertionId;
    }

    public int[] InternalIds { get; }
    public bool IsRead { get; }
    public string ObToken { get; }
    public string AssertionId { get; }
}
