namespace FentaVo.eHealthBox.FentaVo.DTO;

/// <summary>
/// Om een bepaald bericht terug te vinden op basis van het ObToken, het folder en het internalId
/// Dit zijn de vereisten om een volledig bericht te downloaden
/// </summary>
public class DaFentaVoFullMessageRequest
{
    public string? ObToken { get; set; }
    public string? Folder { get; set; }
    public string? InternalId { get; set; }
    public string? AssertionId { get; set; }
}
