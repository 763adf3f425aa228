/*
 * Immutable: every value is set once by the constructor and only read afterwards.
 */
using FentaVo.eHealthBox.FentaVo.Enums;

namespace FentaVo.eHealthBox.FentaVo.DTO;

/// <summary>
/// Body of the supplier selection for the session named by ObToken.
/// </summary>
public class FentaVoSetSupplierRequest
{
    /// <summary>
    /// Stores arguments unchecked; the environment is free text, while the delete strategy is
    /// typed.
    /// </summary>
    public FentaVoSetSupplierRequest(FentaVoRequestVerstrekker aVerstrekker, string aEHealthEnvironment, EHealthMessageDeleteStrategy aMessageDeleteStrategy, string aObToken)
    {
        Verstrekker = aVerstrekker;
        EHealthEnvironment = aEHealthEnvironment;
        MessageDeleteStrategy = aMessageDeleteStrategy;
        ObToken = aObToken;
    }

    /// <summary>
    /// The provider is itself immutable, so the whole request cannot change after construction.
    /// </summary>
    public FentaVoRequestVerstrekker Verstrekker { get; }
    public string EHealthEnvironment { get; }
    public EHealthMessageDeleteStrategy MessageDeleteStrategy { get; }
    public string ObToken { get; }
}
