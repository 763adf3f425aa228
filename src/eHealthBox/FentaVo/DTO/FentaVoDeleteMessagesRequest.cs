/*
 * Immutable request naming the session, assertion, folder and internal ids of the messages to
 * delete, together with the delete targets.
 */
namespace FentaVo.eHealthBox.FentaVo.DTO;

/// <summary>
/// Body of the deletion; the three flags choose where the messages are deleted.
/// </summary>
public class FentaVoDeleteMessagesRequest
{
    /// <summary>
    /// Stores each argument as given, without checks; the id array is kept by reference, not
    /// copied.
    /// </summary>
    public FentaVoDeleteMessagesRequest(string aObToken, string aAssertionId, string aFolder, int[] aInternalIds, bool aDeleteOnObHard, bool aDeleteOnObSoft, bool aDeleteOnEHealth)
    {
        ObToken = aObToken;
        AssertionId = aAssertionId;
        Folder = aFolder;
        // Changing the caller's array afterwards changes this request.
        InternalIds = aInternalIds;
        DeleteOnObHard = aDeleteOnObHard;
        DeleteOnObSoft = aDeleteOnObSoft;
        DeleteOnEHealth = aDeleteOnEHealth;
    }

    public string ObToken { get; }
    public string AssertionId { get; }
    public string Folder { get; }
    public int[] InternalIds { get; }
    public bool DeleteOnObHard { get; }
    public bool DeleteOnObSoft { get; }
    public bool DeleteOnEHealth { get; }
}
