namespace FentaVo.eHealthBox.FentaVo.Enums
{
    /// <summary>
    /// Result code written into a status as text, the way the web services report it.
    /// </summary>
    public enum WebserviceResponseCode
    {
        Success = 200,
        UnexpectedErrorFromRequest = 500
    }
}
