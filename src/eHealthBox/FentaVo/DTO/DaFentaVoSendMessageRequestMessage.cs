using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

/// <summary>
/// Document, Sender and the arrays start non-null, so callers can fill them in without null checks.
/// </summary>
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("B53C3DC3-FAD1-4CE8-A927-1A65354865EB")]
public class DaFentaVoSendMessageRequestMessage : IDaFentaVoSendMessageRequestMessage
{
    /// <summary>
    /// Onderwerp
    /// </summary>
    public string? Subject { get; set; }

    /// <summary>
    /// Inhoud
    /// </summary>
    public string? FreeText { get; set; }

    /// <summary>
    /// Stuur je de bericht naar een patient dan moet je zijn INSZ doorsturen.
    /// </summary>
    public string? PatientInss { get; set; }

    /// <summary>
    /// Of het bericht hoge prioriteit heeft
    /// </summary>
    public bool Important {  get; set; }

    /// <summary>
    /// Het document
    /// </summary>
    public DaFentaVoSendMessageRequestDocument Document { get; set; } = new DaFentaVoSendMessageRequestDocument();

    /// <summary>
    /// De gegevens van de afzender (van jouw praktijk)
    /// </summary>
    public DaFentaVoSendMessageRequestSender Sender { get; set; } = new DaFentaVoSendMessageRequestSender();

    /// <summary>
    /// De geadresseerden
    /// </summary>
    public DaFentaVoSendMessageRequestReceiver[] Receivers { get; set; } = new DaFentaVoSendMessageRequestReceiver[] { };

    /// <summary>
    /// Wellicht nuttig bij het terugvinden van berichten.
    /// </summary>
    public DaFentaVoSendMessageRequestCustomMeta[] CustomMetas { get; set; } = new DaFentaVoSendMessageRequestCustomMeta[] { };

    /// <summary>
    /// De bijlages
    /// </summary>
    public DaFentaVoSendMessageRequestAttachment[] Attachments { get; set; } = new DaFentaVoSendMessageRequestAttachment[] { };

    /// <summary>
    /// 2.16.56.32.258 voor RX dit is de LOINC code 11502-2 voor Laboratory report of document
    /// </summary>
    public string? ContentType { get; set; }
}
