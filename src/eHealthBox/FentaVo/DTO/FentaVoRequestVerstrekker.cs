namespace FentaVo.eHealthBox.FentaVo.DTO;

/// <summary>
/// The care provider that a session acts for; its RizivNr is the mailbox.
/// </summary>
public class FentaVoRequestVerstrekker
{
    public FentaVoRequestVerstrekker(string aRizivNr, string aInss, string aLastName, string aFirstName, string aQuality, bool aActive)
    {
        RizivNr = aRizivNr;
        Inss = aInss;
        LastName = aLastName;
        FirstName = aFirstName;
        Quality = aQuality;
        Active = aActive;
    }

    public string RizivNr { get; }
    public string Inss { get; }
    public string LastName { get; }
    public string FirstName { get; }
    public string Quality { get; }
    public bool Active { get; }
}
